/*
 * Fills a photo-album label for one character type with the type's sprite and a caption of the
 * translated type name plus the count of photos not LOCKED. Each setter returns the module so
 * calls chain.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

using Mystic.Localization;
using Mystic.SpriteControl;
using Mystic.Config;

namespace Mystic
{
	namespace PhotoAlbum
	{
		namespace Component
		{
			public class NpcNameModule : MonoBehaviour
			{
				public Image labelImage;
				public Text nameText;

				public void SetDataFromCloudPhotos(IList<int> photos, string type)
				{
					SetLabelImage(type).SetTypeText(photos, type);				
				}

				public NpcNameModule SetLabelImage(string type)
				{
					labelImage.sprite = SpriteControl.PhotoAlbum.GetNpcTypeSprite(type);
					return this;
				}

				public NpcNameModule SetTypeText(IList<int> photos, string type)
				{
					// Any status other than LOCKED counts, so three entries with one LOCKED show
					// "(2)".
					var unlockedPhotoList = photos.Where(x => x != Constants.PHOTO_ALBUM.STATUS.LOCKED).ToList();
					nameText.text = string.Format("{0} ({1})", Translation.Get("photoalbum.type." + type), unlockedPhotoList.Count);

					return this;
				}
			}
		}
	}
}
