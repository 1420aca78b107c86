using UnityEngine;
using UnityEngine.UI;
using Mystic.Config;
using Mystic.Control;
using Mystic.Threading;

namespace Mystic.FreeTalk
{
	using Extra = Mystic.Control.Extra;
	/// <summary>
	/// Board of the free-talk scene: plays the free talk that Level.LoadFreetalkScene named in
	/// Extra.FreeTalkName and shows its text; back returns to the after-ending screen.
	/// </summary>
	public class BoardManager : MonoBehaviour
	{
		public Text							freeTalkText;

		/// <summary>
		/// "freetalk_" plus the free-talk name: the voice bundle's name under
		/// ASSET_BUNDLE.DIRECTORY.FREE_TALK, and the name of the voice and of the text in their
		/// bundles.
		/// </summary>
		private string						identifier;

		public void BackToAfterEnding()
		{
			Audio.StartSfx(Constants.AUDIO.SFX.DIGI_COWBELL);
			Audio.StopVoice();
			AssetBundleManager.Unload(Constants.ASSET_BUNDLE.DIRECTORY.FREE_TALK + identifier);
			Level.LoadScene(Constants.LEVELS.AFTER_ENDING, true);
		}

		private void Awake()
		{
			MainThread.backToPreviousSceneAction = delegate
			{
				BackToAfterEnding();
			};

			identifier = "freetalk_" + Extra.FreeTalkName;

			TextAsset text = AssetBundleManager.LoadText(Constants.ASSET_BUNDLE.TEXT_FREETALK + AssetBundleManager.GetLanguageSuffix(), identifier);
			// A free talk missing from the text bundle shows no text; its voice still plays.
			if (text != null)
			{
				freeTalkText.text = text.text;
			}

			Audio.PlayFreeTalk(identifier);
		}
	}
}
