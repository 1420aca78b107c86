/*
 * Builds the photo album grid for the currently selected photo type. Awake runs first: it points
 * the back action at the photo album scene and sets the title banner. Start reads the type and
 * photo list from PhotoAlbumSystem, walks that type's image command map in order, and adds one
 * UnlockableModule per entry to the scroll content before resizing the scroll rect. The running
 * position in the map is also used as the photo index for status lookup and thumbnails, so map
 * entries and photo list are paired by position. Each unlocked module gets a click handler that
 * loads the photo's asset bundle, updates the player's photo status and opens the image viewer.
 */
using System.Collections.Generic;
using Mystic.Board;
using Mystic.Cloud;
using Mystic.Cloud.SubManager;
using Mystic.Component;
using Mystic.Config;
using Mystic.Control;
using Mystic.Layout;
using Mystic.Localization;
using Mystic.PhotoAlbum.Component;
using Mystic.SpriteControl;
using Mystic.Threading;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.PhotoType {
	public class BoardManager : BaseGridScroll {

		public NpcNameModule npcNameModule;

		public void BackToPhotoAlbum() {
			Mystic.Control.Audio.StartSfx (Mystic.Config.Constants.AUDIO.SFX.DIGI_COWBELL);
			Mystic.Control.Level.LoadScene (Mystic.Config.Constants.LEVELS.PHOTO_ALBUM);
		}

		void Awake() {
			MainThread.backToPreviousSceneAction = () => {
				BackToPhotoAlbum();
			};

			var basePanel = FindObjectOfType<BasePanel>();
			basePanel.SetTitleBannerTextImage(Mystic.Config.Constants.TITLE_BANNER.PHOTO_ALBUM);
		}

		void Start() {
			// Records the content width before any module is added; initialOffset belongs to
			// BaseGridScroll.
			initialOffset = scrollContent.GetComponent<RectTransform>().rect.width;

			string photoType = Mystic.Cloud.SubManager.PhotoAlbumSystem.CurrentType;
			List<int> photoList = Mystic.Cloud.SubManager.PhotoAlbumSystem.CurrentPhotoList;
			var photoCommandMap = Arbiter.GetImgCommandMapByType(photoType);

			npcNameModule.SetDataFromCloudPhotos(photoList, photoType);

			// The index advances for every map entry, including the skipped one, so later entries
			// keep their position. For type "s", the entry at position 25 gets no module, and the
			// next entry still uses index 26.
			int index = 0;
			foreach (var item in photoCommandMap) {
				int itemPhotoStatus = PhotoAlbumSystem.GetPhotoStatusByIndex(photoList, index);

				// Only one entry is ever left out: position 25 when the type is "s".
				if (photoType != "s" || index != 25) {
					AddChild (itemPhotoStatus, index, photoType, item.Key, item.Value);
				}
				index++;
			}

			// Runs after all modules are parented, so the resize sees the full child count.
			ResizeScrollRect();
		}

		/// <summary>
		/// Every entry gets a module in the scroll content. Only entries that are not locked
		/// receive an image, a new-marker and a click action; locked modules keep the prefab's
		/// defaults.
		/// </summary>
		void AddChild(int photoStatus, int photoIndex, string photoType, string photoName, string assetBundle) {
			// Instantiate UnlockableModule to put into ScrollRect Content transform.
			GameObject childObject = Instantiate<GameObject>(Resources.Load<GameObject>("Prefabs/General/UnlockableModule"));
			var module = childObject.GetComponent<UnlockableModule>();

			if (photoStatus != Mystic.Config.Constants.PHOTO_ALBUM.STATUS.LOCKED) {
				var image = General.GetPhotoAlbumThumbnail(photoType, photoIndex);
				// In English, six photo names get "_en" so the viewer resolves that variant.
				// IsNeedResizingImage matches by substring, so "c32_en" still counts as "c32".
				if (Locality.GetLanguage() == Config.Constants.LOCALE.ENGLISH) {
					if (photoName == "c32" || photoName == "c34" || photoName == "c47" || photoName == "c48" || photoName == "h14" || photoName == "h16") {
						photoName += "_en";
					}
				}

				module
					.SetImage(image)
					.SetNewImage(photoStatus)
					.SetButtonAction(() => {
						// The loading view is closed only inside the bundle-loaded callback, after
						// the modal is shown.
						var loadingView = UserInterface.ShowAndGetSoftLoadingView("Loading...");
						MainThread.EnqueueCoroutine(
							AssetBundleManager.LoadBundle (
								Constants.ASSET_BUNDLE.DIRECTORY.CG_TEXTURE + "/" + assetBundle, AssetBundleManager.BundleType.CG, () => {
									bool needsResize = IsNeedResizingImage (photoName);

									var imageSprite = General.ResolveImgCommandImage (photoName);
									// Passes the status captured when the grid was built, not a
									// fresh lookup.
									Manager.Player.UpdatePhotoStatus (photoStatus, photoIndex, photoType);
									UserInterface.ShowViewImageModal (imageSprite, true, null, needsResize);
									loadingView.CloseDown ();
								}
							));
					});
			}

			childObject.transform.SetParent(scrollContent.transform, false); // put childObject into ScrollView.Content
		}

		/// <summary>
		/// Returns true only when the screen's pixel size is listed in SIZE_9_16 and the name
		/// contains one of four codes. For example, "c34_en" on a listed size gives true, and "c35"
		/// gives false on any screen.
		/// </summary>
		bool IsNeedResizingImage(string photoName) {
			Vector2 ratio = new Vector2 (Screen.width, Screen.height);
			if (Constants.SCREEN_SIZE.SIZE_9_16.Contains (ratio)) {
				if (photoName.Contains ("c06") || photoName.Contains ("c32") || photoName.Contains ("c34") || photoName.Contains ("c48")) {
					return true;
				}
			}
			return false;
		}
	}
}
