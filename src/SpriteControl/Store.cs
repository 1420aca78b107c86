namespace Mystic.SpriteControl
{
	using UnityEngine;

	/// <summary>
	/// Calling card art of the store, as the prefab Prefabs/SpriteControl/Store holds it: one
	/// sprite per route character (NAMES.CHARACTERS order), then the card for everyone, which a
	/// null npc asks for.
	/// </summary>
	public class Store : BaseControl
	{
		public Sprite[] availableButtonSprites = new Sprite[Constants.NAMES.CHARACTERS.Length + 1];
		public Sprite[] ownedButtonSprites = new Sprite[Constants.NAMES.CHARACTERS.Length + 1];
		public Sprite[] cardInfoSprites = new Sprite[Constants.NAMES.CHARACTERS.Length + 1];

		static Store instance;

		static Store Instance
		{
			get
			{
				if (instance == null)
				{
					instance = Resources.Load<GameObject>("Prefabs/SpriteControl/Store").GetComponent<Store>();
				}
				return instance;
			}
		}

		public static Sprite GetButtonSprite(string npc, bool available)
		{
			return ResolveSprite(npc ?? string.Empty, Constants.CHAT.SPEECH.SHORT_NAME_SPRITE_INDEX_MAP, available ? Instance.availableButtonSprites : Instance.ownedButtonSprites);
		}

		public static Sprite GetCardInfoSprite(string npc)
		{
			return ResolveSprite(npc ?? string.Empty, Constants.CHAT.SPEECH.SHORT_NAME_SPRITE_INDEX_MAP, Instance.cardInfoSprites);
		}
	}
}
