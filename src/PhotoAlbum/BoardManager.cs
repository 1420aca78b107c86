/*
 * Sets up the photo album screen and leads back out of it. Awake titles the panel, plays the chat
 * music and releases the CG bundles. Start then registers the shared back action and fills each of
 * the seven category views from the player's cloud photo lists. BackToPreviousScene decides where
 * leaving the album goes.
 */
using UnityEngine;
using UnityEngine.UI;

using Mystic.Cloud;
using Mystic.Control;
using Mystic.Config;
using Mystic.Layout;
using Mystic.PhotoAlbum.Component;

namespace Mystic
{
	namespace PhotoAlbum
	{
		using PhotoType = Mystic.PhotoAlbum.Component.PhotoType;
		public class BoardManager : MonoBehaviour
		{
			public PhotoType juminType;
			public PhotoType zenType;
			public PhotoType sevenType;
			public PhotoType yoosungType;
			public PhotoType jaeheeType;
			public PhotoType vType;
			public PhotoType commonType;
			public Button backButton;

			/// <summary>
			/// Plays the back sound, then loads the extra screen in extra mode and the main menu
			/// otherwise.
			/// </summary>
			public void BackToPreviousScene()
			{
				Audio.StartSfx (Constants.AUDIO.SFX.DIGI_COWBELL);
				if(Control.Extra.ExtraMode) {
					Level.LoadScene (Constants.LEVELS.EXTRA, true);
				} else {
					Level.LoadScene (Constants.LEVELS.MAIN_MENU, true);
				}
			}

			private void Awake()
			{
				// Expects a BasePanel in the scene; without one this throws.
				BasePanel panel = FindObjectOfType<BasePanel>();
				panel.SetTitleBannerTextImage(Constants.TITLE_BANNER.PHOTO_ALBUM);

				Audio.PlayBgm(Constants.AUDIO.BGM.CHAT);
                // CG bundles are released on entering the album, presumably to free memory before
                // the preview sprites load.
                AssetBundleManager.Unload(AssetBundleManager.BundleType.CG);
			}

			private void Start()
			{
				// Replaces the back action that the previous screen registered, so the shared back
				// action now leaves the album.
				Mystic.Threading.MainThread.backToPreviousSceneAction = () =>
                    BackToPreviousScene();

				var player = Manager.Player;
				// With no player loaded, every category keeps its inspector defaults.
				if(player != null) {
					// Each view takes one character's photo list together with that character's
					// album type code.
					juminType.SetDataFromCloudPhotos(player.LTPhoto.Jumin, Constants.PHOTO_ALBUM.TYPE.JUMIN);
					zenType.SetDataFromCloudPhotos(player.LTPhoto.Zen, Constants.PHOTO_ALBUM.TYPE.ZEN);
					sevenType.SetDataFromCloudPhotos(player.LTPhoto.Seven, Constants.PHOTO_ALBUM.TYPE.SEVEN);
					yoosungType.SetDataFromCloudPhotos(player.LTPhoto.Yoosung, Constants.PHOTO_ALBUM.TYPE.YOOSUNG);
					jaeheeType.SetDataFromCloudPhotos(player.LTPhoto.Jaehee, Constants.PHOTO_ALBUM.TYPE.JAEHEE);
					vType.SetDataFromCloudPhotos(player.LTPhoto.V, Constants.PHOTO_ALBUM.TYPE.V);
					commonType.SetDataFromCloudPhotos(player.LTPhoto.Common, Constants.PHOTO_ALBUM.TYPE.COMMON);
				}
			}
		}
	}
}
