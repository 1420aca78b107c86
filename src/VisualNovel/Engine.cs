using UnityEngine;
using UnityEngine.UI;

using Mystic.Control;
using Mystic.Component.Transitory;
using Arbiter = Mystic.Chat.Command.Controller.Arbiter;

namespace Mystic.VisualNovel
{
	/// <summary>
	/// Plays Arbiter.VisualNovelController: on the VisualNovel scene, whose controller starts
	/// shown, or over a chat, which shows it for a VN_START block and hides it again. The controller
	/// reaches the speaker box, the log window and the standing portraits of the live engine.
	/// </summary>
	public class Engine : MonoBehaviour
	{
		public Component.SpeakerBox speakerBox;
		public Component.LogWindow logWindow;
		public Component.StandingContainer standingContainer;
		public Button nextButton;
		public Button skipStoryButton;
		public Button logButton;

		private Chat.Command.Invoker commandInvoker;

		private static Engine instance;

		public static Component.SpeakerBox SpeakerBox
		{
			get { return instance.speakerBox; }
		}

		public static Component.LogWindow LogWindow
		{
			get { return instance.logWindow; }
		}

		public static Component.StandingContainer StandingContainer
		{
			get { return instance.standingContainer; }
		}

		void Awake()
		{
			instance = this;

			nextButton.onClick.AddListener(GoNextCommand);
			skipStoryButton.onClick.AddListener(() =>
			{
				// The controller stops skipping by itself at a choice and at the end.
				Arbiter.VisualNovelController.Config.IsSkipping = true;
			});
			logButton.onClick.AddListener(() =>
			{
				logWindow.gameObject.SetActive(!logWindow.gameObject.activeSelf);
			});
		}

		void Start()
		{
			Chat.Command.Controller.VisualNovel controller = Arbiter.VisualNovelController;
			if (controller != null && controller.ShowOnStart)
			{
				Show();
			}
			else if (!Arbiter.InStoryMode)
			{
				// Over a chat the engine waits hidden until a VN_START block shows it.
				Hide();
			}
		}

		/// <summary>
		/// Story mode makes the visual novel controller the current one until Hide.
		/// </summary>
		public void Show()
		{
			gameObject.SetActive(true);
			Arbiter.InStoryMode = true;

			if (commandInvoker == null)
			{
				GameObject go = Instantiate(Resources.Load("Prefabs/Chat/CommandInvoker")) as GameObject;
				commandInvoker = go.GetComponent<Chat.Command.Invoker>();
				commandInvoker.transform.SetParent(transform);
			}
			commandInvoker.CommandEngine = Arbiter.VisualNovelController.CommandEngine;
		}

		public void Hide()
		{
			Arbiter.InStoryMode = false;
			gameObject.SetActive(false);
		}

		public static void ToggleSpeakerBox(string state)
		{
			if (state == Constants.CHAT.COMMAND.SPEAKER_BOX.SHOW)
			{
				instance.speakerBox.SetActivate(true);
			}
			else if (state == Constants.CHAT.COMMAND.SPEAKER_BOX.HIDE)
			{
				instance.speakerBox.SetActivate(false);
			}
		}

		/// <summary>
		/// A story over a chat gives the screen back to the chat, which VN_END let go on. A story on
		/// its own scene ends as a chat does, in story mode: with the results to save the first
		/// time, and with the finished message once they are saved or in extra mode.
		/// </summary>
		public static void RunFinishedAction()
		{
			if (!Arbiter.VisualNovelController.ShowOnStart)
			{
				Chat.Engine.HideVisualNovel();
				return;
			}

			Cloud.Save.Script script = Cloud.Manager.GetCurrentScript();
			if (script == null || script.VNHeartsApplied || Control.Extra.ExtraMode || Control.Extra.AfterEndingMode)
			{
				UserInterface.ShowFinishedMessage(true);
			}
			else
			{
				UserInterface.ShowChatResultsDisplay(true);
			}
		}

		/// <summary>
		/// A tap lets the next line come. While a choice is on screen it covers the tap area.
		/// </summary>
		void GoNextCommand()
		{
			if (FindObjectsOfType<ChoicePanel>().Length > 0)
			{
				return;
			}
			Arbiter.VisualNovelController.Config.CanContinue = true;
		}
	}
}
