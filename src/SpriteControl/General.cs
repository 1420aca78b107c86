namespace Mystic.SpriteControl
{
	using System.Collections.Generic;
	using UnityEngine;
	using Mystic.Control;
	using IMG = Mystic.Config.Images.CHAT.COMMAND.IMG;

	/// <summary>
	/// Sprites that many screens share: digits, character portraits, name cards, chat room
	/// participant bubbles, story buttons and photo album thumbnails, as the prefab
	/// Prefabs/SpriteControl/General holds them, plus the chat images found in the loaded CG
	/// bundles. Character arrays follow CHAT.SPEECH.SHORT_NAME_SPRITE_INDEX_MAP (h, g, s, y, j, v,
	/// then the unknown caller), so an unknown name gets the last sprite.
	/// </summary>
	public class General : BaseControl
	{
		public Sprite[] digitSprites = new Sprite[10];
		public Sprite[] npcSprites = new Sprite[7];
		public Sprite[] npcThumbnailSprites = new Sprite[7];
		public Sprite[] npcNameCardSprites = new Sprite[7];
		public Sprite[] npcProfileNameSprites = new Sprite[7];
		public Sprite[] storyButtonSprites = new Sprite[7];
		public Sprite[] seenStoryButtonSprites = new Sprite[7];

		/// <summary>
		/// One thumbnail per entry of the album type's image map, in the map's order.
		/// </summary>
		public Sprite[] juminPhotoSprites = new Sprite[IMG.JUMIN.MAP.Count];
		public Sprite[] zenPhotoSprites = new Sprite[IMG.ZEN.MAP.Count];
		public Sprite[] sevenPhotoSprites = new Sprite[IMG.SEVEN.MAP.Count];
		public Sprite[] yoosungPhotoSprites = new Sprite[IMG.YOOSUNG.MAP.Count];
		public Sprite[] jaeheePhotoSprites = new Sprite[IMG.JAEHEE.MAP.Count];
		public Sprite[] vPhotoSprites = new Sprite[IMG.V.MAP.Count];
		public Sprite[] commonPhotoSprites = new Sprite[IMG.COMMON.MAP.Count];

		static General instance;

		static General Instance
		{
			get
			{
				if (instance == null)
				{
					instance = Resources.Load<GameObject>("Prefabs/SpriteControl/General").GetComponent<General>();
				}
				return instance;
			}
		}

		static Dictionary<string, int> NpcIndexMap
		{
			get { return Constants.CHAT.SPEECH.SHORT_NAME_SPRITE_INDEX_MAP; }
		}

		public static Sprite GetDigitSprite(int digit)
		{
			return Instance.digitSprites[digit];
		}

		public static Sprite ResolveNpcThumbnail(string participant)
		{
			return ResolveSprite(participant, NpcIndexMap, Instance.npcThumbnailSprites);
		}

		public static Sprite ResolveNpcSprite(string npc)
		{
			return ResolveSprite(npc, NpcIndexMap, Instance.npcSprites);
		}

		public static Sprite GetNpcNameCard(string npc)
		{
			return ResolveSprite(npc, NpcIndexMap, Instance.npcNameCardSprites);
		}

		public static Sprite GetNpcProfileName(string npc)
		{
			return ResolveSprite(npc, NpcIndexMap, Instance.npcProfileNameSprites);
		}

		/// <summary>
		/// The story button shows the story's first participant; a story without one gets the last
		/// sprite.
		/// </summary>
		public static Sprite ResolveStoryButtonImage(string[] storyParticipants, bool seen = false)
		{
			string npc = storyParticipants.Length > 0 ? storyParticipants[0] : string.Empty;
			return ResolveSprite(npc, NpcIndexMap, seen ? Instance.seenStoryButtonSprites : Instance.storyButtonSprites);
		}

		/// <summary>
		/// photoIndex is the photo's place in the image map of photoType; "c" and any unknown type
		/// use the common album.
		/// </summary>
		public static Sprite GetPhotoAlbumThumbnail(string photoType, int photoIndex)
		{
			Sprite[] thumbnails = Instance.commonPhotoSprites;
			if (photoType == Constants.PHOTO_ALBUM.TYPE.JUMIN)
			{
				thumbnails = Instance.juminPhotoSprites;
			}
			else if (photoType == Constants.PHOTO_ALBUM.TYPE.ZEN)
			{
				thumbnails = Instance.zenPhotoSprites;
			}
			else if (photoType == Constants.PHOTO_ALBUM.TYPE.SEVEN)
			{
				thumbnails = Instance.sevenPhotoSprites;
			}
			else if (photoType == Constants.PHOTO_ALBUM.TYPE.YOOSUNG)
			{
				thumbnails = Instance.yoosungPhotoSprites;
			}
			else if (photoType == Constants.PHOTO_ALBUM.TYPE.JAEHEE)
			{
				thumbnails = Instance.jaeheePhotoSprites;
			}
			else if (photoType == Constants.PHOTO_ALBUM.TYPE.V)
			{
				thumbnails = Instance.vPhotoSprites;
			}
			return thumbnails[photoIndex];
		}

		/// <summary>
		/// An image of an Img command lives in the chat room's CG bundle under the command's key;
		/// null when no loaded CG bundle holds it.
		/// </summary>
		public static Sprite ResolveImgCommandImage(string imgName)
		{
			Texture2D texture = AssetBundleManager.SearchForTexture(AssetBundleManager.BundleType.CG, imgName);
			if (texture == null)
			{
				return null;
			}
			return PhotoTexture.CreateSpriteFromTexture2D(texture);
		}

		/// <summary>
		/// The emoticon's animation sits beside its sound, under the character's short name:
		/// Animation/Emoticon/&lt;npc&gt;/&lt;emoticon&gt;.
		/// </summary>
		public static RuntimeAnimatorController ResolveEmoticonAnimatorController(string npcName, string emoticonName)
		{
			return Resources.Load<RuntimeAnimatorController>("Animation/Emoticon/" + npcName + "/" + emoticonName);
		}
	}
}
