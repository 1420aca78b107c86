/*
 * Runs the profile photo selection scene. Awake jumps straight to mode select if a profile photo
 * is already set, then starts the opening music. Start localizes the labels and wires three
 * buttons. The album button asks the native layer for an image, and the result arrives through
 * nativePhotoArbiter's ReadImageCallback. The default button cycles through bundled pictures.
 * Confirm falls back to the default sprite before leaving. The DEFAULT_PROFILE_PHOTO pref names
 * the bundled picture in use and is deleted when an album photo is chosen.
 */
using Mystic.Cloud;
using Mystic.Config;
using Mystic.Control;
using Mystic.Localization;
using Mystic.Native.Photo;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.ProfilePhoto {
	public class BoardManager : MonoBehaviour {

		public Mystic.Native.Photo.Arbiter nativePhotoArbiter;

		public Text generalImageButtonText;
		public Text albumImageButtonText;
		public Button albumImageButton;
		public Button generalImageButton;
		public Text confirmButtonText;
		public Text instructionsText;
		public Button confirmButton;
		public Sprite defaultSprite;
		public Image previewImage;

		/// <summary>
		/// The next bundled picture, kept in 1..5 and formatted with two digits, so the paths are
		/// "PlayerProfile/01" to "PlayerProfile/05".
		/// </summary>
		private int picIndex = 1;

		void Awake() {
			if (Mystic.Cloud.Manager.IsProfilePhotoSet()) {
				Level.LoadModeSelect();
			}

			Audio.PlayBgm(Constants.AUDIO.BGM.OP);
		}

		void Start() {
			if (instructionsText != null) {
				instructionsText.text = Translation.Get("general.set_profile_pic");
			}
			if (generalImageButtonText != null) {
				generalImageButtonText.text = Translation.Get("general.select_default_pics");
			}
			if (albumImageButtonText != null) {
				albumImageButtonText.text = Translation.Get("general.select_photo_album");
			}
			if (confirmButtonText != null) {
				confirmButtonText.text = Translation.Get("general.confirm");
			}

			// Clearing first keeps each click to this one handler, even if listeners were already
			// attached.
			albumImageButton.onClick.RemoveAllListeners();
			albumImageButton.onClick.AddListener(() => {
				Audio.StartSfx(Constants.AUDIO.SFX.DIGI_BEEP_HI_LO);
				// The native picker is given the arbiter's GameObject name and the method name
				// ReadSelectedImage to report back to.
				Mystic.Native.Manager.ChooseFromAlbum(nativePhotoArbiter.name, "ReadSelectedImage");
			});
			generalImageButton.onClick.RemoveAllListeners();
			generalImageButton.onClick.AddListener(() => {
				Audio.StartSfx(Constants.AUDIO.SFX.DIGI_BEEP_HI_LO);
				var result = Resources.Load ("PlayerProfile/" + picIndex.ToString("D2")) as Texture2D;
				previewImage.sprite = Mystic.Control.PhotoTexture.CreateSpriteFromTexture2D(result);
				PlayerPrefs.SetString(Constants.SETTING.PREFS.DEFAULT_PROFILE_PHOTO, picIndex.ToString("D2"));

				Mystic.Cloud.Manager.SetProfilePhoto(previewImage.sprite);
				// The locally stored profile photo file is deleted because a bundled picture now
				// replaces it.
				Mystic.Native.Photo.Control.DeleteFromDisk (Mystic.Cloud.Manager.Player.BuildLocalProfilePhotoPath ());

				// After showing 05, picIndex becomes 6 and wraps to 1, so the next click shows 01
				// again.
				picIndex++;
				if (picIndex > 5) { picIndex = 1; }
			});
			confirmButton.onClick.RemoveAllListeners();
			confirmButton.onClick.AddListener(() => {
				Audio.StartSfx(Constants.AUDIO.SFX.DIGI_ALERT);
				// An album or default pick made earlier already set a photo, so the default sprite
				// is applied only when nothing was chosen.
				if (!Mystic.Cloud.Manager.IsProfilePhotoSet()) {
					PlayerPrefs.SetString(Constants.SETTING.PREFS.DEFAULT_PROFILE_PHOTO, Constants.SETTING.DEFAULT.PROFILE_PHOTO);
					Mystic.Cloud.Manager.SetProfilePhoto(defaultSprite);
				}
				Level.LoadModeSelect();
			});

			nativePhotoArbiter.ReadImageCallback = (sprite) => {
				Mystic.Cloud.Manager.SetProfilePhoto(sprite);
				PlayerPrefs.DeleteKey(Constants.SETTING.PREFS.DEFAULT_PROFILE_PHOTO);
			};
		}
	}
}
