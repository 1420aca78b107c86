namespace Mystic.SpriteControl
{
	using UnityEngine;

	/// <summary>
	/// E-mail box art, as the prefab Prefabs/SpriteControl/EmailBox holds it. The arrays keep the
	/// order EmailModule reads them in; guest thumbnails follow GUEST.NAME_ID_MAP.
	/// </summary>
	public class EmailBox : BaseControl
	{
		/// <summary>
		/// Default, answered, new and due.
		/// </summary>
		public Sprite[] emailStatusSprites = new Sprite[3];

		/// <summary>
		/// New and due, then any other state.
		/// </summary>
		public Sprite[] emailStatusButtonSprites = new Sprite[2];

		/// <summary>
		/// No answer, good answer, bad answer.
		/// </summary>
		public Sprite[] emailResponseSprites = new Sprite[3];

		/// <summary>
		/// Fail, draw, low, middle and high win, then the timeout lock.
		/// </summary>
		public Sprite[] emailResultSprites = new Sprite[6];

		public Sprite[] emailNpcThumbnailSprites = new Sprite[Constants.GUEST.NAME_ID_MAP.Count];

		static EmailBox instance;

		static EmailBox Instance
		{
			get
			{
				if (instance == null)
				{
					instance = Resources.Load<GameObject>("Prefabs/SpriteControl/EmailBox").GetComponent<EmailBox>();
				}
				return instance;
			}
		}

		public static Sprite[] EmailStatusSprites
		{
			get { return Instance.emailStatusSprites; }
		}

		public static Sprite[] EmailStatusButtonSprites
		{
			get { return Instance.emailStatusButtonSprites; }
		}

		public static Sprite[] EmailResponseSprites
		{
			get { return Instance.emailResponseSprites; }
		}

		public static Sprite[] EmailResultSprites
		{
			get { return Instance.emailResultSprites; }
		}

		/// <summary>
		/// Guest names are matched in lower case, as Config.Arbiter.GetGuestIndexByName does.
		/// </summary>
		public static Sprite ResolveEmailNpcThumbnail(string guestName)
		{
			return ResolveSprite(guestName.ToLower(), Constants.GUEST.NAME_ID_MAP, Instance.emailNpcThumbnailSprites);
		}
	}
}
