/*
 * Drives the text-message screen. Start hooks the device back key through MainThread, clears extra
 * and test modes, and titles the header with the translated NPC name. Going back saves the open
 * message's script state first, and loads the message list only once that save calls back.
 */
using Mystic.Archive;
using Mystic.Cloud;
using Mystic.Cloud.Client;
using Mystic.Cloud.Save;
using Mystic.Cloud.SubManager;
using Mystic.Config;
using Mystic.Control;
using Mystic.Layout;
using Mystic.Localization;
using Mystic.RealTime;
using Mystic.SpriteControl;
using Mystic.Threading;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using TextMessage = Mystic.Cloud.Save.TextMessage;

namespace Mystic.TextMemo
{
	public class BoardManager : MonoBehaviour
	{
		public Text subHeaderText;
		
		/// <summary>
		/// For Android device hardware back button.
		/// </summary>
		public void ReturnToTextMessageList()
		{
			TextMessage currentTextMessage = Manager.GetCurrentTextMessage();
			Audio.StartSfx(Constants.AUDIO.SFX.DIGI_COWBELL);
			
			if (currentTextMessage != null)
			{
				Chat.Command.Controller.TextMessage controller = Chat.Command.Controller.Arbiter.MessengerController as Chat.Command.Controller.TextMessage;
				// The scene change waits in the save callback, so the list loads only after the
				// state, with the controller's new-select flag, is written. With no current
				// message, only the sound plays.
				TextMessageScriptSystem.SaveTextScriptData(currentTextMessage, controller.HasNewSelect, delegate
				{
					Level.LoadTextMessageListScene();
				});
			}
		}

		void Start()
		{
			MainThread.backToPreviousSceneAction = delegate
			{
				ReturnToTextMessageList();
			};
			
			TextMessage currentTextMessage = Manager.GetCurrentTextMessage();
			Control.Extra.ExtraMode = false;
			GamePlay.InTestingMode = false;

			if (currentTextMessage != null)
			{
				string npcName = currentTextMessage.Npc;
				subHeaderText.text = Translation.Get("name." + npcName);
			}
		
			Audio.StartSfx(Constants.AUDIO.SFX.DIGI_BLIP_UP_HI);
		}
	}
}
