namespace Mystic.SpriteControl
{
	using UnityEngine;

	/// <summary>
	/// Speaker box backgrounds of the visual novel, as the prefab Prefabs/SpriteControl/VisualNovel
	/// holds them, indexed by the speaker's display name through CHAT.SPEECH.NAME_SPRITE_INDEX_MAP
	/// (narration, with no name, is the last).
	/// </summary>
	public class VisualNovel : BaseControl
	{
		public Sprite[] boxBackgroundSprites = new Sprite[8];

		static VisualNovel instance;

		static VisualNovel Instance
		{
			get
			{
				if (instance == null)
				{
					instance = Resources.Load<GameObject>("Prefabs/SpriteControl/VisualNovel").GetComponent<VisualNovel>();
				}
				return instance;
			}
		}

		public static Sprite GetBoxBackgroundSprite(string speaker)
		{
			return ResolveSprite(speaker, Constants.CHAT.SPEECH.NAME_SPRITE_INDEX_MAP, Instance.boxBackgroundSprites);
		}
	}
}
