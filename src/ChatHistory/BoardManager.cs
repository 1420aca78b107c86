/*
 * Shows the chat history board. Awake reads the player's RC and NRC flag strings and the
 * slash-separated BRC segments. For each '1' flag it enables a route or common button and records
 * a CLEAR value per NPC in clearStatus. LoadDayList later reads clearStatus to choose which day
 * list to open, so it relies on Awake having run first. Testing mode swaps in fixed unlocked
 * strings in both places.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Mystic.Control;
using Mystic.Layout;
using Mystic.Component;
using Mystic.ChatroomList.Component;
using Mystic.SpriteControl;
using Mystic.Cloud;
using Mystic.Config;
using Mystic.Localization;
using Mystic.DayList;
using Mystic.Native;
using Mystic.Native.Push;
using Mystic.Threading;
using Mystic.TimeZone;

namespace Mystic.ChatHistory
{
	using Extra = Mystic.Control.Extra;
	public class BoardManager : MonoBehaviour
	{
		/// <summary>
		/// Stored as ints in clearStatus. BAD1 through BAD3 follow flag positions inside a BRC
		/// segment, and BAD1 (0) is also compared directly against a position in Awake.
		/// </summary>
		private enum CLEAR
		{
			BAD1,
			BAD2,
			BAD3,
			IMPERFECT_CLEAR,
			ALL_CLEARED,
		}

		/// <summary>
		/// Indexes clearStatus, routeButton and RC/NRC positions. C1 and C2 (5 and 6) minus 5 give
		/// commonButton slots 0 and 1. LoadDayList parses route letters against these names.
		/// </summary>
		private enum NPC
		{
			H,
			G,
			S,
			Y,
			J,
			C1,
			C2,
		}

		private enum ROUTES
		{
			RC,
			NRC,
		}

		public Button[] commonButton = new Button[2];
		public Button[] routeButton = new Button[5];
		/// <summary>
		/// Indexed by NPC and holding CLEAR values; entries start at 0, which is the value of BAD1.
		/// </summary>
		public int[] clearStatus = new int[7];

		///////////////////////
		/// General Behaviour
		///////////////////////

		public void BackToPreviousScene()
		{
			Extra.ExtraSelectScene = string.Empty;
			Audio.StartSfx(Constants.AUDIO.SFX.DIGI_COWBELL);
			Level.LoadScene(Constants.LEVELS.EXTRA);
		}

		public void LoadDayList(string route)
		{
			Cloud.Client.Player player = Cloud.Manager.Player;

			Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_GLASS_SELECT);

			if (route != "p" && route != "fd")
			{
				// Maps the letter to its slot, e.g. "s" to S (2); "c1" and "c2" get no
				// ClearedRoutes assignment below.
				int npcIndex = (int)Enum.Parse(typeof(NPC), route.ToUpper());
				// BRC segment 0 holds the common-route flags, so NPC n's own segment is at index n
				// + 1.
				string[] createdRoutes = player.User.BRC.Split('/');

				if (route == "y")
				{				
					// Joins the RC flag, NRC flag and BRC segment, e.g. '1', '0' and "01000" give
					// "1001000".
					ListResolver.ClearedRoutes = player.User.RC[(int)NPC.Y].ToString() + player.User.NRC[(int)NPC.Y].ToString() + createdRoutes[(int)NPC.Y + 1];
				}
				else if (route == "h")
				{
					ListResolver.ClearedRoutes = player.User.RC[(int)NPC.H].ToString() + player.User.NRC[(int)NPC.H].ToString() + createdRoutes[(int)NPC.H + 1];
				}
				else if (route == "g")
				{
					ListResolver.ClearedRoutes = player.User.RC[(int)NPC.G].ToString() + player.User.NRC[(int)NPC.G].ToString() + createdRoutes[(int)NPC.G + 1];
				}
				else if (route == "s")
				{
					ListResolver.ClearedRoutes = player.User.RC[(int)NPC.S].ToString() + player.User.NRC[(int)NPC.S].ToString() + createdRoutes[(int)NPC.S + 1];
				}
				else if (route == "j")
				{
					ListResolver.ClearedRoutes = player.User.RC[(int)NPC.J].ToString() + player.User.NRC[(int)NPC.J].ToString() + createdRoutes[(int)NPC.J + 1];
				}

				if (GamePlay.InTestingMode)
				{
					ListResolver.ClearedRoutes = "1111111";
				}

				// A fully cleared common entry opens its b list, e.g. "c1" becomes "c1b".
				if (npcIndex == (int)NPC.C1 || npcIndex == (int)NPC.C2)
				{
					if (clearStatus[npcIndex] == (int)CLEAR.ALL_CLEARED)
					{
						route = route + "b";
					}
				}

				// Bad suffixes follow the value Awake recorded, e.g. BAD3 on "h" gives "hb2_rp".
				if (clearStatus[npcIndex] == (int)CLEAR.BAD1) 
				{
					route = route + "b_rp";
				}
				else if (clearStatus[npcIndex] == (int)CLEAR.BAD2) 
				{
					route = route + "b";
				}
				else if (clearStatus[npcIndex] == (int)CLEAR.BAD3) 
				{
					route = route + "b2_rp";
				}
			}

			// Only the prologue starts with 'p'; "fd" and every decorated route open a day list
			// instead.
			if (route[0] == 'p')
			{
				ListResolver.SelectRoute = route;

				Level.LoadSpecialDialogueScene(ClassConstants.CHATROOM_LIST.PROLOGUE_NEW[0], Archives.DIALOGUE.PROLOGUE);
			}
			else
			{
				Level.LoadDayListScene(route.ToLower());
			}
		}

		///////////////////////
		/// Unity's Functions
		///////////////////////

		void Awake()
		{
			MainThread.backToPreviousSceneAction = () => { BackToPreviousScene(); };

			Cloud.Client.Player user = Cloud.Manager.Player;

			BasePanel basePanel = FindObjectOfType<BasePanel>();
			basePanel.SetTitleBannerTextImage(Constants.TITLE_BANNER.CHAT_HISTORY);

			Extra.ExtraSelectScene = Constants.EXTRA.CHAT_HISTORY;
			Cloud.Manager.IsLoggedIn = true;

			Audio.PlayBgm(Constants.AUDIO.BGM.CHAT);

			string[] tempRoutes = new string[2];
			string[] tempCreatedRoutes = new string[6];
			string tempStr = string.Empty;

			user.RemoveExtraScript();

			if (user != null)
			{
				tempRoutes[(int)ROUTES.RC] = user.User.RC;
				tempRoutes[(int)ROUTES.NRC] = user.User.NRC;

				tempCreatedRoutes = user.User.BRC.Split('/');
			}

			// Unlocks all route conversations
			if (GamePlay.InTestingMode)
			{
				tempRoutes[(int)ROUTES.RC] = "11111";
				tempRoutes[(int)ROUTES.NRC] = "11111";
				// Segment 0 is "11", so both common entries end ALL_CLEARED while every NPC
				// segment stays unset.
				tempCreatedRoutes = "11/00000/00000/00000/00000/00000".Split('/');
			}

			commonButton[(int)NPC.C1 - 5].interactable = false;
			commonButton[(int)NPC.C2 - 5].interactable = false;

			for (int i = 0; i < routeButton.Length; i++)
			{
				routeButton[i].interactable = false;
			}

			// A '1' at position j in RC or NRC fully clears NPC j and opens its route button. It
			// also marks that NPC's common entry as at least imperfectly cleared: C2 for H and S,
			// C1 for the others.
			for (int i = 0; i < tempRoutes.Length; i++)
			{
				tempStr = tempRoutes[i];

				for (int j = 0; j < tempStr.Length; j++)
				{
					if (tempStr[j] == '1')
					{
						if (j == (int)NPC.H || j == (int)NPC.S)
						{
							commonButton[(int)NPC.C2 - 5].interactable = true;
							clearStatus[(int)NPC.C2] = (int)CLEAR.IMPERFECT_CLEAR;
						}
						else
						{
							commonButton[(int)NPC.C1 - 5].interactable = true;
							clearStatus[(int)NPC.C1] = (int)CLEAR.IMPERFECT_CLEAR;
						}

						clearStatus[j] = (int)CLEAR.ALL_CLEARED;
						routeButton[j].interactable = true;
					}
				}
			}

			// In segment 0, position 0 fully clears C1 and any other position fully clears C2.
			// Segment i above 0 belongs to NPC i - 1 (segment 2 is G): it opens that route and
			// gives a bad clear unless RC/NRC already fully cleared it.
			for (int i = 0; i < tempCreatedRoutes.Length; i++)
			{
				tempStr = tempCreatedRoutes[i];

				for (int j = 0; j < tempStr.Length; j++)
				{
					if (tempStr[j] == '1')
					{
						if (i == (int)NPC.H)
						{
							if (j == (int)CLEAR.BAD1)
							{
								commonButton[(int)NPC.C1 - 5].interactable = true;
								clearStatus[(int)NPC.C1] = (int)CLEAR.ALL_CLEARED;
							}
							else
							{
								commonButton[(int)NPC.C2 - 5].interactable = true;
								clearStatus[(int)NPC.C2] = (int)CLEAR.ALL_CLEARED;
							}
						}
						else
						{
							if (i == (int)NPC.H + 1 || i == (int)NPC.S + 1)
							{
								commonButton[(int)NPC.C2 - 5].interactable = true;

								if (clearStatus[(int)NPC.C2] != (int)CLEAR.ALL_CLEARED)
								{
									clearStatus[(int)NPC.C2] = (int)CLEAR.IMPERFECT_CLEAR;
								}
							}
							else
							{
								commonButton[(int)NPC.C1 - 5].interactable = true;
								
								if (clearStatus[(int)NPC.C1] != (int)CLEAR.ALL_CLEARED)
								{
									clearStatus[(int)NPC.C1] = (int)CLEAR.IMPERFECT_CLEAR;
								}
							}

							routeButton[i - 1].interactable = true;

							if (clearStatus[i - 1] != (int)CLEAR.ALL_CLEARED)
							{
								// Positions 0 and 1 give BAD1, 2 gives BAD2, and 3 or more gives
								// BAD3. A later '1' overwrites an earlier one, so "01010" ends as
								// BAD3.
								if (j > 2)
								{
									clearStatus[i - 1] = (int)CLEAR.BAD3;
								}
								else if (j > 1) 
								{
									clearStatus[i - 1] = (int)CLEAR.BAD2;
								}
								else
								{
									clearStatus[i - 1] = (int)CLEAR.BAD1;
								}
							}
						}
					}
				}
			}
		}
	}
}
