/*
 * Builds the scrolling list of the secret-ending panel each time it is enabled and tears it down
 * when disabled. It reads BoardManager.selectEnding, adds seven episode rows and then one or two
 * freetalk rows, and resizes the scroll area. Each row is kept in secretItems, for destruction,
 * and in the BaseScroll children queue.
 */
using Mystic.AfterEnding.Component;
using Mystic.Archive;
using Mystic.ChatroomList;
using Mystic.Cloud;
using Mystic.Cloud.Client;
using Mystic.Component;
using Mystic.Config;
using Mystic.Config.Constants;
using Mystic.Localization;
using Mystic.Board;
using Mystic.SpriteControl;
using Mystic.Threading;

using Mystic.Control;

using DG.Tweening;
using System.Collections.Generic;

using UnityEngine;

using UnityEngine.UI;

namespace Mystic.AfterEnding
{
	public class SecretEndingPanel : BaseScroll
	{
		public GameObject						episodeItem;
		public GameObject						freeTalk;
		public BoardManager						boardManager;

		public List<GameObject>					secretItems;

		private GameObject addEpisodeItem(string type, int index)
		{
			GameObject go = GameObject.Instantiate(episodeItem);
			SecretEndingEpItem item = go.GetComponent<SecretEndingEpItem>();
			// Titles use the one-based index, so 7 becomes "Episode 07". The item gets index - 1
			// so it can read the zero-based flag strings.
			item.InitButton(type, index - 1).SetTitle("Episode " + index.ToString("D2")).SetButtonImage(type, index - 1);

			// Passing false keeps the prefab's local position, rotation and scale under the new
			// parent.
			go.transform.SetParent(scrollContent.transform, false);

			children.Enqueue(go);

			return item.gameObject;
		}

		private GameObject addFreetalkItem(string type, int index = 0)
		{
			GameObject go = GameObject.Instantiate(freeTalk);
			SecretFreetalkItem item = go.GetComponent<SecretFreetalkItem>();
			item.InitButton(type, index).SetButtonStatus(type);

			go.transform.SetParent(scrollContent.transform, false);

			children.Enqueue(go);

			return item.gameObject;
		}

		private void OnEnable()
		{
			initialOffset = scrollContent.GetComponent<RectTransform>().rect.height;

			for(int i = 0; i < 7; i++) {
				secretItems.Add(addEpisodeItem(boardManager.selectEnding, i + 1));
			}

			// se1 gets two freetalk rows, at indices 0 and 1; se2 gets one.
			if(boardManager.selectEnding == "se1") {
				secretItems.Add(addFreetalkItem(boardManager.selectEnding, 0));
				secretItems.Add(addFreetalkItem(boardManager.selectEnding, 1));
			} else if(boardManager.selectEnding == "se2") {
				secretItems.Add(addFreetalkItem(boardManager.selectEnding, 0));
			}

			ResizeScrollRect();
		}

		private void OnDisable()
		{
			foreach(var go in secretItems) {
				Destroy(go);
			}
			secretItems.Clear();
			totalOffset = 0;
		}
	}
}
