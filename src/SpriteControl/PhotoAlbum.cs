namespace Mystic.SpriteControl
{
	using UnityEngine;

	/// <summary>
	/// Album type labels, as the prefab Prefabs/SpriteControl/PhotoAlbum holds them: h, g, s, y, j
	/// and v in the order of CHAT.SPEECH.SHORT_NAME_SPRITE_INDEX_MAP, then the common label, which
	/// every other type gets.
	/// </summary>
	public class PhotoAlbum : BaseControl
	{
		public Sprite[] npcTypeSprites = new Sprite[7];

		static PhotoAlbum instance;

		static PhotoAlbum Instance
		{
			get
			{
				if (instance == null)
				{
					instance = Resources.Load<GameObject>("Prefabs/SpriteControl/PhotoAlbum").GetComponent<PhotoAlbum>();
				}
				return instance;
			}
		}

		public static Sprite GetNpcTypeSprite(string type)
		{
			return ResolveSprite(type, Constants.CHAT.SPEECH.SHORT_NAME_SPRITE_INDEX_MAP, Instance.npcTypeSprites);
		}
	}
}
