/*
 * Holds the preview image and turns a file picked from the album into the player's profile photo.
 */
using UnityEngine;
using UnityEngine.UI;
using Mystic.Config;
using Mystic.Control;
using System;

namespace Mystic.Native.Photo
{
	public class Arbiter : MonoBehaviour
	{
		public Image uiPreviewImage;

		public Image PreviewImage
		{
			get { return uiPreviewImage; }
			private set { uiPreviewImage = value; }
		}

		public Action<Sprite> ReadImageCallback { get; set; }

		public void SetPreviewSprite(Sprite sprite)
		{
			if (sprite != null)
			{
				PreviewImage.sprite = sprite;
			}
		}

		/// <summary>
		/// Does nothing when there is no player or the file is missing. Otherwise it copies the
		/// image to the profile photo path, shows it, deletes the default-photo preference and
		/// passes the new sprite to the callback.
		/// </summary>
		public void ReadSelectedImage(string imagePath)
		{
			if (Cloud.Manager.Player != null)
			{
				string relativeSavePath = Cloud.Manager.Player.BuildLocalProfilePhotoPath();
				Texture2D picture = Control.SaveNewImage(imagePath, relativeSavePath);
				if (picture != null)
				{
					PreviewImage.sprite = PhotoTexture.CreateSpriteFromTexture2D(picture);

					PlayerPrefs.DeleteKey(Constants.SETTING.PREFS.DEFAULT_PROFILE_PHOTO);

					if (ReadImageCallback != null)
					{
						ReadImageCallback(PreviewImage.sprite);
					}
				}
			}
		}
	}
}
