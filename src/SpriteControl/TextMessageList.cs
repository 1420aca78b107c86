namespace Mystic.SpriteControl
{
	using UnityEngine;

	/// <summary>
	/// The mail icons of the text message list, as the prefab Prefabs/SpriteControl/TextMessageList
	/// holds them.
	/// </summary>
	public class TextMessageList : BaseControl
	{
		public Sprite closedMailSprite;
		public Sprite openedMailSprite;

		static TextMessageList instance;

		static TextMessageList Instance
		{
			get
			{
				if (instance == null)
				{
					instance = Resources.Load<GameObject>("Prefabs/SpriteControl/TextMessageList").GetComponent<TextMessageList>();
				}
				return instance;
			}
		}

		public static Sprite GetClosedMailSprite()
		{
			return Instance.closedMailSprite;
		}

		public static Sprite GetOpenedMailSprite()
		{
			return Instance.openedMailSprite;
		}
	}
}
