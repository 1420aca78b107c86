/*
 * Fills one photo-album entry for a character type: hands the data to the name module, wires the
 * view button, picks a preview face and toggles the new badge. With photos, the button stores a
 * copy of the list and the type in PhotoAlbumSystem and loads the photo-type scene; with none, it
 * is disabled.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

using Mystic.Cloud.SubManager;
using Mystic.Control;
using Mystic.Config;

namespace Mystic
{
	namespace PhotoAlbum
	{
		namespace Component
		{
			public class PhotoType : MonoBehaviour
			{
				public NpcNameModule npcNameModule;
				public Image previewImage;
				public Button viewButton;
				public Image newImage;

				/// <summary>
				/// Indexed by type letter: h, g, s, y, j, v and c map to 0 through 6.
				/// </summary>
				public Sprite[] previewFace = new Sprite[7];

				public void SetDataFromCloudPhotos(IList<int> photos, string type)
				{
					npcNameModule.SetDataFromCloudPhotos(photos, type);
					SetViewButton(photos, type).SetNewImage(photos);
				}

				public PhotoType SetViewButton(IList<int> photos, string type)
				{
					if(photos.Count > 0) {
						// Clearing first keeps a reused entry from stacking several scene loads on
						// one click.
						viewButton.onClick.RemoveAllListeners();
						viewButton.onClick.AddListener(()=> {
							// A new list keeps later changes to the caller's list out of the album
							// being viewed.
							PhotoAlbumSystem.CurrentPhotoList = new List<int>(photos);
							Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_GLASS_HI_CHIME);

							PhotoAlbumSystem.CurrentType = type;
							Level.LoadScene(Constants.LEVELS.PHOTO_TYPE, false);
						});
					}
					else {
						viewButton.transition = Selectable.Transition.None;
						viewButton.interactable = false;
					}

					// The face replaces the button sprite only when some photo is not LOCKED; any
					// other type letter leaves the sprite as it was.
					var unlockedPhotoList = photos.Where(x => x != Constants.PHOTO_ALBUM.STATUS.LOCKED).ToList();

					if ( unlockedPhotoList.Count > 0 ){
						if( type == "h" ){
							viewButton.GetComponent<Image>().sprite = previewFace[0];
						} else if( type == "g" ){
							viewButton.GetComponent<Image>().sprite = previewFace[1];
						} else if( type == "s" ){
							viewButton.GetComponent<Image>().sprite = previewFace[2];
						} else if( type == "y" ){
							viewButton.GetComponent<Image>().sprite = previewFace[3];
						} else if( type == "j" ){
							viewButton.GetComponent<Image>().sprite = previewFace[4];
						} else if( type == "v" ){
							viewButton.GetComponent<Image>().sprite = previewFace[5];
						} else if( type == "c" ){
							viewButton.GetComponent<Image>().sprite = previewFace[6];
						} 
					} 
					return this;
				}

				public PhotoType SetNewImage(IList<int> photos)
				{
					// Only the UNLOCKED status counts here, not every non-locked status, so the
					// badge marks just those photos.
					var newList = photos.Where(x => x == Constants.PHOTO_ALBUM.STATUS.UNLOCKED).ToList();
					if ( newList.Count > 0 ) {
						newImage.gameObject.SetActive (true);
					} else{
						newImage.gameObject.SetActive (false);
					}
					return this;
				}

			}
		}
	}
}
