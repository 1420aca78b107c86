using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Mystic.Board;
using Mystic.Cloud.Save;
using Mystic.Config;
using Mystic.Control;
using Mystic.GuestList.Component;
using Mystic.Layout;
using Mystic.Threading;

namespace Mystic.GuestList
{
	/// <summary>
	/// Every party guest, in guest order. A guest the player has met opens its detail; one that
	/// came to a party (state 2) also unlocks its bonus scene there.
	/// </summary>
	public class BoardManager : BaseScroll
	{
		public GameObject guestItem;
		public GuestDetail guestDetail;

		public void BackToExtra()
		{
			Audio.StartSfx(Constants.AUDIO.SFX.DIGI_COWBELL);
			Level.LoadScene(Constants.LEVELS.EXTRA, true);
		}

		private void Awake()
		{
			MainThread.backToPreviousSceneAction = delegate
			{
				BackToExtra();
			};

			BasePanel basePanel = FindObjectOfType<BasePanel>();
			basePanel.SetTitleBannerTextImage(Constants.TITLE_BANNER.GUEST_LIST);

			// The guests' descriptions are their party comments.
			guestDetail.Comments = new RfaParty.ArchiveManager().Comments;
		}

		private void Start()
		{
			initialOffset = scrollContent.GetComponent<RectTransform>().rect.height;

			LifeTimeGuest lifeTimeGuest = Cloud.Manager.GetGuest();
			foreach (KeyValuePair<int, string> guest in Constants.GUEST.ID_NAME_MAP.OrderBy(x => x.Key))
			{
				AddGuestChild(lifeTimeGuest, guest.Key, guest.Value);
			}

			ResizeScrollRect();
			scrollRect.verticalNormalizedPosition = 1;
		}

		private void AddGuestChild(LifeTimeGuest lifeTimeGuest, int index, string guestName)
		{
			GameObject child = Instantiate(guestItem);
			Button button = child.GetComponentInChildren<Button>();

			if (lifeTimeGuest.IsGuestUnlocked(index))
			{
				Sprite thumbnail = SpriteControl.EmailBox.ResolveEmailNpcThumbnail(guestName);
				int state = lifeTimeGuest.Guests[index];

				button.image.sprite = thumbnail;
				child.GetComponentInChildren<Text>().text = "@" + guestName;
				button.onClick.AddListener(() =>
				{
					Audio.StartSfx(Constants.AUDIO.SFX.DIGI_CHIME_HI);
					guestDetail.SetNpcImage(thumbnail)
						.SetDescriptionText(guestName, state)
						.ShowObject();
				});
			}
			else
			{
				// A guest not met yet stays hidden.
				button.interactable = false;
			}

			child.transform.SetParent(scrollContent.transform, false);
			children.Enqueue(child);
		}
	}
}
