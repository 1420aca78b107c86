using UnityEngine;
using UnityEngine.UI;
using Mystic.Config;
using Mystic.Control;
using Mystic.RealTime;
using Mystic.Threading;

namespace Mystic.MainMenu
{
	/// <summary>
	/// The main menu, the hub that the game's screens return to. Its buttons open the chat rooms,
	/// text messages, calls, emails, photo album, settings, links, store and member profiles, and
	/// it shows the unread email and text message counts.
	/// </summary>
	public class BoardManager : MonoBehaviour
	{
		public Button chatroomButton;
		public Button textMessageButton;
		public Button phoneButton;
		public Button emailButton;
		public Button photoAlbumButton;
		public Button settingButton;
		public Button linksButton;
		public Button storeButton;

		/// <summary>
		/// Member profile buttons and their update marks, in the order of NAMES.CHARACTERS
		/// (h, g, s, y, j) that NpcFace uses.
		/// </summary>
		public Button[] memberButtons = new Button[5];
		public GameObject[] memberUpdateMarks = new GameObject[5];

		public Text emailCountText;
		public Text textMessageCountText;

		/// <summary>
		/// The open main menu, for the counts that DataArbiter refreshes.
		/// </summary>
		private static BoardManager current;

		public static void UpdateEmailCount(int count)
		{
			if (current != null)
			{
				SetCountText(current.emailCountText, count);
			}
		}

		public static void UpdateTextMessageCount(int count)
		{
			if (current != null)
			{
				SetCountText(current.textMessageCountText, count);
			}
		}

		private static void SetCountText(Text countText, int count)
		{
			// Nothing unread shows no number.
			countText.text = count > 0 ? count.ToString() : string.Empty;
		}

		private void Awake()
		{
			current = this;

			MainThread.backToPreviousSceneAction = () =>
			{
				Audio.StartSfx(Constants.AUDIO.SFX.DIGI_COWBELL);
				Level.LoadModeSelect();
			};

			Audio.PlayBgm(Constants.AUDIO.BGM.CHAT, false);

			AddButtonAction(chatroomButton, () => { Level.LoadScene(Constants.LEVELS.DAY_LIST); });
			AddButtonAction(textMessageButton, () => { Level.LoadTextMessageListScene(); });
			AddButtonAction(phoneButton, () => { Level.LoadScene(Constants.LEVELS.CALL_HISTORY); });
			AddButtonAction(emailButton, () => { Level.LoadScene(Constants.LEVELS.EMAIL_BOX); });
			AddButtonAction(photoAlbumButton, () => { Level.LoadPhotoAlbumScene(); });
			AddButtonAction(settingButton, () => { Level.LoadScene(Constants.LEVELS.SETTING); });
			AddButtonAction(linksButton, () => { Level.LoadScene(Constants.LEVELS.LINKS); });
			AddButtonAction(storeButton, () => { UserInterface.ShowStoreWindow(); });

			for (int i = 0; i < memberButtons.Length; i++)
			{
				string npc = Constants.NAMES.CHARACTERS[i];
				AddButtonAction(memberButtons[i], () => { Level.LoadMemberProfile(npc); });
			}
		}

		private void Start()
		{
			// Run here, in the main menu, so that changed profiles are counted as updates.
			NpcFace.SetProfileFace();

			for (int i = 0; i < memberButtons.Length; i++)
			{
				memberButtons[i].image.sprite = NpcFace.profileFace[i];
				memberUpdateMarks[i].SetActive(NpcFace.GetNpcUpdateStatus(i));
			}

			// Login summary (once per run), missed text messages and the unread counts.
			DataArbiter.ExecuteRealTimeDataCheck();
		}

		private void OnDestroy()
		{
			if (current == this)
			{
				current = null;
			}
		}

		private void AddButtonAction(Button button, UnityEngine.Events.UnityAction action)
		{
			button.onClick.RemoveAllListeners();
			button.onClick.AddListener(() =>
			{
				Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_GLASS_SELECT);
				action();
			});
		}
	}
}
