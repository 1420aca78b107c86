using System.Linq;
using Mystic.Board;
using Mystic.Cloud;
using Mystic.Cloud.Client;
using Mystic.Cloud.Save;
using Mystic.Config;
using Mystic.Control;
using Mystic.Localization;
using Mystic.Layout;
using Mystic.Threading;
using UnityEngine;

namespace Mystic.TextMessageList
{
	public class BoardManager : BaseScroll
	{	
		public GameObject previewModule;

		public void BackToMainMenu()
		{
			Audio.StartSfx(Constants.AUDIO.SFX.DIGI_COWBELL);
			Level.LoadScene(Constants.LEVELS.MAIN_MENU);
			// Releases the CG bundle loaded in Awake when leaving this screen.
			AssetBundleManager.Unload(Constants.ASSET_BUNDLE.DIRECTORY.CG_TEXTURE + "/g26");
		}

		void Awake()
		{
			MainThread.backToPreviousSceneAction = delegate
			{
				BackToMainMenu();
			};

			BasePanel titlePanel = FindObjectOfType<BasePanel>();
			titlePanel.SetTitleBannerTextImage(Constants.TITLE_BANNER.TEXT_MESSAGE);
			
			// The bundle load is queued on the main-thread runner, which starts one queued
			// coroutine per frame.
			MainThread.EnqueueCoroutine(AssetBundleManager.LoadBundle(Constants.ASSET_BUNDLE.DIRECTORY.CG_TEXTURE + "/g26", AssetBundleManager.BundleType.CG));
		}
		
		void Start()
		{
			// Taken in Start so the scroll content's layout size is available.
			initialOffset = scrollContent.GetComponent<RectTransform>().rect.width;
			RefreshList();
		}
		
		#region PRIVATE
		
		void AddChild(TextMessage textMessage)
		{
			GameObject previewObject = Instantiate(previewModule);
			TextMemo.Component.PreviewModule previewController = previewObject.GetComponent<TextMemo.Component.PreviewModule>();
			previewController.SetDataFromCloudScript(textMessage);
			previewObject.transform.SetParent(scrollContent.transform, false);
			children.Enqueue(previewObject);
		}
		
		void RefreshList()
		{
			// The offset is reset with the children so a refresh does not stack onto the previous
			// layout.
			totalOffset = 0;
			UserInterface.RemoveAllChildren(scrollContent.transform);
			Player player = Manager.Player;
			
			// Unread conversations come first, then newest first by the line's date.
			var sortedTextMessages = player.TextMessages
				.OrderByDescending(x => x.IsUnread())
				.ThenByDescending(x => x.ResolveDateTimeFromLine());
			
			foreach (TextMessage textMessage in sortedTextMessages)
			{
				// Conversations without a viewable date are left out of the list.
				if (textMessage.GetLastestViewableDate().HasValue)
				{
					AddChild(textMessage);
				}
			}
			
			ResizeScrollRect();
		}
		
		#endregion
	}
}
