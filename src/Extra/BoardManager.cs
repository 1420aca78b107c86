/*
 * Controller for the extras menu scene. Awake switches the shared game flags into extra mode,
 * registers BackButton as the back-to-previous-scene action, starts the menu music and spins the
 * button decorations. BackButton turns extra mode off again, unloads the CG bundle and returns to
 * mode select. Each other button plays a select sound and loads its scene.
 */
using DG.Tweening;
using Mystic.Config.Constants;
using Mystic.Control;
using Mystic.DayList;
using Mystic.Layout;
using Mystic.Threading;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.Extra
{
	public class BoardManager : MonoBehaviour
	{
		// UI
		public Image[] buttonInnerCircle = new Image[4];
		/// <summary>
		/// Awake uses indexes 0 to 3 of both arrays, so each one needs at least four images
		/// assigned.
		/// </summary>
		public Image[] buttonDotCircle = new Image[4];

		/// <summary>
		/// Awake()
		/// </summary>
		private void Awake()
		{
			// Back action
			MainThread.backToPreviousSceneAction = new System.Action(delegate
			{
				BackButton();
			});

			// Globals
			GamePlay.InTestingMode = false;
			Control.Extra.ExtraPhoneSelect = false;
			Control.Extra.ExtraPhoneSelectDirection = false;
			ListResolver.SelectRoute = null;
			// Extra mode is turned on here and turned off again in BackButton.
			Control.Extra.ExtraMode = true;

			// Title banner
			BasePanel panel = FindObjectOfType<BasePanel>();
			panel.SetTitleBannerTextImage(Constants.TITLE_BANNER.EXTRA);

			// Prepare scene
			Cloud.Manager.IsLoggedIn = true;

			// Background music
			Audio.PlayBgm(Constants.AUDIO.BGM.CHAT);

			// Profile face camera
			NpcFace.SetProfileFace(true);

			// Tweening
			buttonInnerCircle[0].transform.DOLocalRotate(new Vector3(0, 0, 360), 40f, RotateMode.WorldAxisAdd).SetLoops(-1).SetEase(Ease.Linear);
			// Each ring turns a full 360 degrees per loop, with the given duration in seconds per
			// turn. It loops forever (-1) at a linear pace. Neighbouring rings alternate direction
			// and speed.
			buttonInnerCircle[1].transform.DOLocalRotate(new Vector3(0, 0, -360), 60f, RotateMode.WorldAxisAdd).SetLoops(-1).SetEase(Ease.Linear);
			buttonInnerCircle[2].transform.DOLocalRotate(new Vector3(0, 0, 360), 80f, RotateMode.WorldAxisAdd).SetLoops(-1).SetEase(Ease.Linear);
			buttonInnerCircle[3].transform.DOLocalRotate(new Vector3(0, 0, -360), 50f, RotateMode.WorldAxisAdd).SetLoops(-1).SetEase(Ease.Linear);
			
			buttonDotCircle[0].transform.DOLocalRotate(new Vector3(0, 0, -360), 30f, RotateMode.WorldAxisAdd).SetLoops(-1).SetEase(Ease.Linear);
			buttonDotCircle[1].transform.DOLocalRotate(new Vector3(0, 0, 360), 50f, RotateMode.WorldAxisAdd).SetLoops(-1).SetEase(Ease.Linear);
			buttonDotCircle[2].transform.DOLocalRotate(new Vector3(0, 0, -360), 70f, RotateMode.WorldAxisAdd).SetLoops(-1).SetEase(Ease.Linear);
			buttonDotCircle[3].transform.DOLocalRotate(new Vector3(0, 0, 360), 40f, RotateMode.WorldAxisAdd).SetLoops(-1).SetEase(Ease.Linear);
		}

		public void BackButton()
		{
			Audio.StartSfx(Constants.AUDIO.SFX.DIGI_COWBELL);

			// The selected extra scene is cleared along with the mode flags before the scene
			// changes.
			Control.Extra.ExtraSelectScene = string.Empty;
			Control.Extra.ExtraMode = false;
			GamePlay.InTestingMode = false;

			AssetBundleManager.Unload(AssetBundleManager.BundleType.CG);
			
			Level.LoadModeSelect();
		}

		public void LoadPhotoAlbum()
		{
			Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_GLASS_SELECT);

			Level.LoadPhotoAlbumScene();
		}

		public void LoadGuestList()
		{
			Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_GLASS_SELECT);

			Level.LoadScene(Constants.LEVELS.GUEST_LIST, true);
		}

		public void LoadChatHistory()
		{
			Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_GLASS_SELECT);
			
			// ExtraSelectScene is set before the load. The photo album and guest list buttons
			// leave it at whatever value it already had.
			Control.Extra.ExtraSelectScene = Constants.EXTRA.CHAT_HISTORY;
			Level.LoadScene(Constants.LEVELS.CHAT_HISTORY, true);
		}

		public void LoadCallHistory()
		{
			Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_GLASS_SELECT);
			
			Control.Extra.ExtraSelectScene = Constants.EXTRA.CALL_HISTORY;
			Level.LoadScene(Constants.LEVELS.EXTRA_CALL_HISTORY, true);
		}
	}
}
