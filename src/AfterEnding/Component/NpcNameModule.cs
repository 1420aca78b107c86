/*
 * Fills a frame's label sprite and localized name from one type string. The name key is
 * "after_ending.type." plus the type, and both setters return this so they can be chained.
 */
using Mystic.Localization;
using Mystic.SpriteControl;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.AfterEnding.Component
{
	public class NpcNameModule : MonoBehaviour
	{
		public Image							labelImage;
		public Text								nameText;

		public void SetDataFromCloudPhotos(string type)
		{
			SetLabelImage(type).SetTypeText(type);
		}

		public NpcNameModule SetLabelImage(string type)
		{
			labelImage.sprite = SpriteControl.PhotoAlbum.GetNpcTypeSprite(type);

			return this;
		}

		public NpcNameModule SetTypeText(string type)
		{
			nameText.text = Translation.Get("after_ending.type." + type);

			return this;
		}
	}
}
