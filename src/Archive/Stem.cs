/*
 * Lazily creates one persistent GameObject that carries this component and four archive managers,
 * and exposes them through static properties. Each property first calls GetInstance, so the first
 * access from anywhere builds everything. DontDestroyOnLoad keeps the managers alive across scene
 * loads.
 */
using UnityEngine;

namespace Mystic.Archive
{
	public class Stem : MonoBehaviour
	{
		Mystic.TextMemo.Archive.Manager textMessageManager = null;
        Mystic.VisualNovel.Manager visualNovelManager = null;
        Mystic.Dialogue.Manager dialogueManager = null;
        Mystic.Phone.Archive.Manager phoneManager = null;

        static Mystic.Archive.Stem instance;
		static UnityEngine.GameObject holder;

        public static Mystic.TextMemo.Archive.Manager TextMessageManager
		{
			get	
			{
                GetInstance();
                return instance.textMessageManager;
			}
		}

        /// <summary>
        /// Replaces only the text message manager with a new one and discards its state; the other
        /// managers keep theirs.
        /// </summary>
        public static void SetTextMessageInstance()
        {
            GetInstance();
            instance.textMessageManager = new Mystic.TextMemo.Archive.Manager();
        }

		public static Mystic.VisualNovel.Manager VisualNovelManager
		{
			get
			{
				GetInstance();
				return instance.visualNovelManager;
			}
		}

		public static Mystic.Dialogue.Manager DialogueManager
        {
            get
            {
                GetInstance();
                return instance.dialogueManager;
            }
        }

        public static Mystic.Phone.Archive.Manager PhoneManager
        {
            get
            {
                GetInstance();
                return instance.phoneManager;
            }
        }

        static Stem Instance
		{
			get
			{
				// Unity's null check also reports a destroyed component as null, so a destroyed
				// holder leads to a new holder with fresh managers.
				if(instance == null)
				{
					holder = new GameObject("StemManager");
					instance = holder.AddComponent<Stem>();
                    instance.textMessageManager = new Mystic.TextMemo.Archive.Manager();
					instance.visualNovelManager = new Mystic.VisualNovel.Manager();
					instance.dialogueManager = new Mystic.Dialogue.Manager();
					instance.phoneManager = new Mystic.Phone.Archive.Manager();
					DontDestroyOnLoad(holder);
				}
				return instance;
			}
		}

		/// <summary>
		/// Exists only to trigger the lazy creation in Instance; callers ignore the result.
		/// </summary>
		static Stem GetInstance()
		{
			return Instance;
		}
	}
}
