/*
 * Hosts command playback in the phone scene as a singleton: it exposes its subtitle label
 * statically, builds a command invoker from a Resources prefab bound to PhoneController's command
 * engine, and wires the next button to PhoneController.GoNextCommand. Destroying it restores the
 * chat background music.
 */
using UnityEngine.SceneManagement;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

using Mystic.Threading;
using Mystic.Chat.Command;
using static Mystic.Chat.Command.Controller.Arbiter;
using Mystic.Config;
using Mystic.Control;

namespace Mystic
{
	namespace Phone
	{
		public class Engine : MonoBehaviour
		{
			public TextMeshProUGUI subtitleText;
			public Button goNextCommandButton;

			private Invoker commandInvoker;

			/// <summary>
			/// Reads through the static instance, so it works only after an Engine's Awake has run.
			/// </summary>
			public static TextMeshProUGUI SubtitleText { 
				get { return instance.subtitleText; }
			}

			private static Engine instance;

			private void Awake ()
			{
				// Destroy is deferred, so a duplicate still runs the invoker and button setup
				// below.
				if (instance == null)
					instance = this;
				else if (instance != this)
					Destroy (gameObject);

				if (commandInvoker == null) {
					GameObject prefab = Instantiate (Resources.Load ("Prefabs/Chat/CommandInvoker")) as GameObject;
					commandInvoker = prefab.GetComponent<Invoker>();
					commandInvoker.CommandEngine = PhoneController.CommandEngine;
					commandInvoker.transform.SetParent (transform);
				}

				// Clearing first keeps a reused button from firing GoNextCommand more than once
				// per click.
				goNextCommandButton.onClick.RemoveAllListeners ();
				goNextCommandButton.onClick.AddListener (() => PhoneController.GoNextCommand ());
			}

			private void OnDestroy()
			{
				Audio.PlayBgm (Constants.AUDIO.BGM.CHAT);
			}
		}
	}
}
