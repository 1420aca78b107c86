/*
 * Sets up one frame in the after-ending list: its label and name, whether its view button can be
 * pressed, and the click handler BoardManager passes in.
 */
using Mystic.Cloud;
using Mystic.Config.Constants;
using Mystic.Localization;
using Mystic.SpriteControl;
using Mystic.Threading;

using Mystic.Control;

using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.Events;

namespace Mystic.AfterEnding.Component
{
	public class AfterFrameItem : MonoBehaviour
	{
		public NpcNameModule					npcNameModule;
		public Button							viewButton;

		public void SetData(string type, System.Action action)
		{
			npcNameModule.SetDataFromCloudPhotos(type);

			// This only ever sets interactable to true, so a frame whose flag is unset keeps the
			// state it already had. RC is read per character at positions 0–4. SECRET1 shares
			// position 2 with SEVEN, and SECRET2 needs all seven S1E characters to be '1'.
			if(GamePlay.InTestingMode) {
				viewButton.interactable = true;
			} else {
				if (type == AFTER_ENDING.TYPE.JUMIN && Manager.Player.User.RC[0] == '1') {
					viewButton.interactable = true;
				}
				if (type == AFTER_ENDING.TYPE.ZEN && Manager.Player.User.RC[1] == '1') {
					viewButton.interactable = true;
				}
				if (type == AFTER_ENDING.TYPE.SEVEN && Manager.Player.User.RC[2] == '1') {
					viewButton.interactable = true;
				}
				if (type == AFTER_ENDING.TYPE.YOOSUNG && Manager.Player.User.RC[3] == '1') {
					viewButton.interactable = true;
				}
				if (type == AFTER_ENDING.TYPE.JAEHEE && Manager.Player.User.RC[4] == '1') {
					viewButton.interactable = true;
				}
				if (type == AFTER_ENDING.TYPE.SECRET1 && Manager.Player.User.RC[2] == '1') {
					viewButton.interactable = true;
				}
				if (type == AFTER_ENDING.TYPE.SECRET2 && Manager.Player.User.S1E == "1111111") {
					viewButton.interactable = true;
				}
			}

			setButtonListenter(action, type);
		}

		public void setButtonListenter(System.Action action, string type)
		{
			// Clearing the old listeners first means that calling SetData again does not stack
			// handlers.
			viewButton.onClick.RemoveAllListeners();
			viewButton.onClick.AddListener(action.Invoke);
		}
	}
}
