/*
 * Builds the extra call-history board from the cloud player's clear records and opens a day list
 * for whichever route is picked. Awake reads the RC and NRC strings and the '/'-separated BRC
 * segments, or fixed strings in testing mode. It enables the matching route and common buttons and
 * grades each slot of clearStatus with a CLEAR value. LoadDayList later reads that same
 * clearStatus array to choose a suffix for the route key, so it depends on Awake having run first.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Mystic.Cloud;
using Mystic.Control;
using Mystic.Threading;
using Mystic.Config;
using Mystic.DayList;
using Mystic.Layout;

namespace Mystic.ExtraCallHistory
{
    public class BoardManager : MonoBehaviour
    {
        /// <summary>
        /// Grades are stored in clearStatus as ints, from BAD1 (0) up to ALL_CLEARED (4). A slot
        /// that is never written keeps the array default 0 and so reads as BAD1.
        /// </summary>
        private enum CLEAR
        {
            BAD1,
            BAD2,
            BAD3,
            IMPERFECT_CLEAR,
            ALL_CLEARED
        }

        /// <summary>
        /// Only NRC is used, as the value 1, to pick BRC segments 1 and 3 in Awake.
        /// </summary>
        private enum ROUTES
        {
            RC,
            NRC
        }

        /// <summary>
        /// The order gives the indices into clearStatus. The first five values match character
        /// positions in the RC and NRC strings and in routeButton, while C1 (5) and C2 (6) track
        /// the two common buttons.
        /// </summary>
        private enum NPC
        {
            H,
            G,
            S,
            Y,
            J,
            C1,
            C2
        }

        /// <summary>
        /// Index 0 follows the C1 slot and index 1 follows the C2 slot; routeButton entries follow
        /// the first five NPC values.
        /// </summary>
        public Button[]         commonButton = new Button[2];
        public Button[]         routeButton = new Button[5];
        /// <summary>
        /// Holds one CLEAR value per NPC slot, written by Awake and read by LoadDayList to choose
        /// the scene suffix.
        /// </summary>
        public int[]            clearStatus = new int[7];

        void Awake()
        {
            // The shared back handler in MainThread returns from this board to the EXTRA level.
            MainThread.backToPreviousSceneAction = () =>
            {
                BackToPreviousScene();
            };

            var _player = Mystic.Cloud.Manager.Player;
            var _basePanel = FindObjectOfType<BasePanel>();

            _basePanel.SetTitleBannerTextImage(Constants.TITLE_BANNER.CALL_HISTORY);
            Cloud.Manager.IsLoggedIn = true;
            Audio.PlayBgm(Constants.AUDIO.BGM.CHAT);

            // Without a player these entries stay null, and the ?? string.Empty below turns them
            // into empty strings, so every button stays disabled.
            string[] _totalRouteClearStatus = new string[2];
            string[] _routeClearStatus = new string[6];
            string _tempClearStatus = string.Empty;
            if (_player != null)
            {
                _totalRouteClearStatus[0] = _player.User.RC;
                _totalRouteClearStatus[1] = _player.User.NRC;
                _routeClearStatus = _player.User.BRC.Split('/');
            }

            // Testing mode replaces any player data: all five RC and NRC flags are set, and only
            // the first BRC segment has flags.
            if (GamePlay.InTestingMode)
            {
                _totalRouteClearStatus[0] = "11111";
                _totalRouteClearStatus[1] = "11111";
                _routeClearStatus = "11/00000/00000/00000/00000/00000".Split('/');
            }

            // Everything starts disabled, because the loops below only ever switch buttons on.
            commonButton[0].interactable = false;
            commonButton[1].interactable = false;
            for (int i = 0; i < routeButton.Length; i++)
            {
                routeButton[i].interactable = false;
            }

            // A '1' at position j of RC or NRC marks slot j fully cleared and unlocks its route
            // button. Positions 0 and 2 also raise C2 to IMPERFECT_CLEAR, and any other position
            // raises C1. Example: RC "01000" gives clearStatus[1] = ALL_CLEARED, routeButton[1]
            // on, and C1 IMPERFECT_CLEAR.
            for (int i = 0; i < _totalRouteClearStatus.Length; i++)
            {
                _tempClearStatus = _totalRouteClearStatus[i] ?? string.Empty;
                for (int j = 0; j < _tempClearStatus.Length; j++)
                {
                    if (_tempClearStatus[j] == '1')
                    {
                        if (j == 0 || j == 2)
                        {
                            commonButton[1].interactable = true;
                            clearStatus[(int)NPC.C2] = (int)CLEAR.IMPERFECT_CLEAR;
                        }
                        else
                        {
                            commonButton[0].interactable = true;
                            clearStatus[(int)NPC.C1] = (int)CLEAR.IMPERFECT_CLEAR;
                        }
                        clearStatus[j] = (int)CLEAR.ALL_CLEARED;
                        routeButton[j].interactable = true;
                    }
                }
            }

            // Segment 0 of BRC holds the flags for the two common slots, and segment i ≥ 1 belongs
            // to slot i - 1. Running after the RC/NRC pass, this loop can raise C1 or C2 to
            // ALL_CLEARED but never lowers a slot that is already ALL_CLEARED.
            for (int i = 0; i < _routeClearStatus.Length; i++)
            {
                _tempClearStatus = _routeClearStatus[i] ?? string.Empty;
                for (int j = 0; j < _tempClearStatus.Length; j++)
                {
                    if (_tempClearStatus[j] == '1')
                    {
                        if (i == 0)
                        {
                            // In segment 0, position 0 clears C1 and any later position clears C2,
                            // so "11" clears both.
                            if (j == 0)
                            {
                                commonButton[0].interactable = true;
                                clearStatus[(int)NPC.C1] = (int)CLEAR.ALL_CLEARED;
                            }
                            else
                            {
                                commonButton[1].interactable = true;
                                clearStatus[(int)NPC.C2] = (int)CLEAR.ALL_CLEARED;
                            }
                        }
                        else
                        {
                            // Segments 1 and 3 feed C2, and segments 2, 4 and 5 feed C1, matching
                            // RC/NRC positions 0 and 2 against the rest.
                            if (i == (int)ROUTES.NRC || i == (int)ROUTES.NRC + 2)
                            {
                                commonButton[1].interactable = true;
                                if (clearStatus[(int)NPC.C2] != (int)CLEAR.ALL_CLEARED)
                                {
                                    clearStatus[(int)NPC.C2] = (int)CLEAR.IMPERFECT_CLEAR;
                                }
                            }
                            else
                            {
                                commonButton[0].interactable = true;
                                if (clearStatus[(int)NPC.C1] != (int)CLEAR.ALL_CLEARED)
                                {
                                    clearStatus[(int)NPC.C1] = (int)CLEAR.IMPERFECT_CLEAR;
                                }
                            }
                            routeButton[i - 1].interactable = true;
                            // A slot that is not fully cleared takes its grade from the flag
                            // position: j 0–1 gives BAD1, j 2 gives BAD2, and j 3 or above gives
                            // BAD3. Each later '1' overwrites the earlier grade, so the highest
                            // set position wins; segment "0101" leaves BAD3.
                            if (clearStatus[i - 1] != (int)CLEAR.ALL_CLEARED)
                            {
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

        /// <summary>
        /// Also runs as the MainThread back action set in Awake.
        /// </summary>
        public void BackToPreviousScene()
        {
            Level.LoadScene(Constants.LEVELS.EXTRA, true);
        }

        /// <summary>
        /// Other routes must parse as an NPC name after upper-casing, or Enum.Parse throws; "p" and
        /// "fd" skip all clear lookups and load as given.
        /// </summary>
        public void LoadDayList(string route)
        {
            var _player = Mystic.Cloud.Manager.Player;
            Audio.StartSfx(Constants.AUDIO.SFX.MUSIC_GLASS_SELECT);

            if (route != "p" && route != "fd")
            {
                int _npc = (int)Enum.Parse(typeof(NPC), route.ToUpper());
                // BRC segments are read with the same layout Awake uses: segment index = slot
                // index + 1.
                string[] _clearRoutes = _player != null ? _player.User.BRC.Split('/') : null;

                if (_player == null)
                {
                    // No player data to read; the testing override below may still apply.
                }
                else if (route == "y")
                {
                    // Each branch joins the slot's RC character, its NRC character and its BRC
                    // segment. For example, "h" with RC "10000", NRC "00000" and segment "010"
                    // gives "10010". NPC.J and NPC.Y here equal 4 and 3, i.e. slot + 1 for y and
                    // s.
                    ListResolver.ClearedRoutes = _player.User.RC[(int)NPC.Y].ToString() + _player.User.NRC[(int)NPC.Y].ToString() + _clearRoutes[(int)NPC.J];
                }
                else if (route == "h")
                {
                    ListResolver.ClearedRoutes = _player.User.RC[(int)NPC.H].ToString() + _player.User.NRC[(int)NPC.H].ToString() + _clearRoutes[(int)NPC.H + 1];
                }
                else if (route == "g")
                {
                    ListResolver.ClearedRoutes = _player.User.RC[(int)NPC.G].ToString() + _player.User.NRC[(int)NPC.G].ToString() + _clearRoutes[(int)NPC.G + 1];
                }
                else if (route == "s")
                {
                    ListResolver.ClearedRoutes = _player.User.RC[(int)NPC.S].ToString() + _player.User.NRC[(int)NPC.S].ToString() + _clearRoutes[(int)NPC.Y];
                }
                else if (route == "j")
                {
                    ListResolver.ClearedRoutes = _player.User.RC[(int)NPC.J].ToString() + _player.User.NRC[(int)NPC.J].ToString() + _clearRoutes[(int)NPC.J + 1];
                }

                // This overrides whatever was set above, including for C1 and C2, which no branch
                // above assigns.
                if (GamePlay.InTestingMode)
                {
                    ListResolver.ClearedRoutes = "1111111";
                }

                // Only the common slots get a plain "b" when fully cleared; ALL_CLEARED (4)
                // matches none of the BAD checks below, so no second suffix follows.
                if (_npc == (int)NPC.C1 || _npc == (int)NPC.C2)
                {
                    if(clearStatus[_npc] == (int)CLEAR.ALL_CLEARED)
                    {
                        route += "b";
                    }
                }
                // Grades map to suffixes: BAD1 to "b_rp", BAD2 to "b", BAD3 to "b2_rp".
                // IMPERFECT_CLEAR adds nothing, and neither does ALL_CLEARED on the first five
                // slots; "g" graded BAD3 loads "gb2_rp".
                if (clearStatus[_npc] == (int)CLEAR.BAD1)
                {
                    route += "b_rp";
                }
                else if (clearStatus[_npc] == (int)CLEAR.BAD2)
                {
                    route += "b";
                }
                else if (clearStatus[_npc] == (int)CLEAR.BAD3)
                {
                    route += "b2_rp";
                }
            }
            // Example keys reaching the scene: "c1b" for a fully cleared C1, and "hb_rp" for slot
            // H graded BAD1.
            Level.LoadDayListScene(route.ToLower(), true);
        }
    }
}
