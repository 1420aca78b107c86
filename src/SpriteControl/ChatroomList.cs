namespace Mystic.SpriteControl
{
	using UnityEngine;

	/// <summary>
	/// Chat room list art, as the prefab Prefabs/SpriteControl/ChatroomList holds it. Room
	/// backgrounds and lines are indexed by CHATROOM.ROOMITEM_BACKGROUND (SEEN, AVAILABLE, LOCKED);
	/// loading pictures by the ROUTES.BG_MAP index of the player's route.
	/// </summary>
	public class ChatroomList : BaseControl
	{
		public Sprite[] roomBackgroundSprites = new Sprite[3];
		public Sprite[] smallRoomBackgroundSprites = new Sprite[3];
		public Sprite[] roomLineSprites = new Sprite[3];
		public Sprite[] routeLoadingSprites = new Sprite[Constants.ROUTES.BG_MAP.Count];

		static ChatroomList instance;

		static ChatroomList Instance
		{
			get
			{
				if (instance == null)
				{
					instance = Resources.Load<GameObject>("Prefabs/SpriteControl/ChatroomList").GetComponent<ChatroomList>();
				}
				return instance;
			}
		}

		public static Sprite GetRoomBackgroundSprite(int state)
		{
			return Instance.roomBackgroundSprites[state];
		}

		public static Sprite GetSmallRoomBackgroundSprite(int state)
		{
			return Instance.smallRoomBackgroundSprites[state];
		}

		public static Sprite GetRoomLineSprite(int state)
		{
			return Instance.roomLineSprites[state];
		}

		public static Sprite GetRouteLoadingSprite(int type)
		{
			return Instance.routeLoadingSprites[type];
		}
	}
}
