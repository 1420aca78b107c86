/*
 * Keeps a static, five-slot cache of each NPC's profile face sprite, background sprite and comment
 * text, and records which NPCs received new profile content. SetProfileFace fills the sprite and
 * text slots from MemberProfileSystem and lazily restores the last-seen face, background and text
 * IDs from PlayerPrefs. SetNewId compares incoming IDs with those, counts each change, persists
 * the new ID and raises the NPC's update flag; ProfileUpdateSetOff clears count and flag. Names
 * map to slots through GetNpcIndex, while SetProfileFace fills slots by the fixed keys h, g, s, y
 * and j.
 */
using UnityEngine;

namespace Mystic.Control
{
    using static Mystic.Cloud.Manager;
    using Config = Mystic.Config;
    using Constants = Mystic.Config.Constants;
    using Save = Mystic.Cloud.Save;

    public class NpcFace
    {
        /// <summary>
        /// Slot order follows the keys used in SetProfileFace: 0 h, 1 g, 2 s, 3 y, 4 j.
        /// </summary>
        public static Sprite[] profileFace = new Sprite[5];
        public static Sprite[] profileBg = new Sprite[5];
        public static string[] profileText = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
        /// <summary>
        /// Last route seen by SetProfileFace; a difference sets changeRoute, which nothing in this
        /// class clears.
        /// </summary>
        public static string oldRoute = string.Empty;
        /// <summary>
        /// Empty means not yet loaded from PlayerPrefs; a slot whose stored value is also empty is
        /// re-read on every SetProfileFace call.
        /// </summary>
        public static string[] oldNpcFaceId = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
        public static string[] oldNpcBgId = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
        public static string[] oldNpcTextId = new string[] { string.Empty, string.Empty, string.Empty, string.Empty, string.Empty };
        public static bool[] updateNpc = new bool[5];
        /// <summary>
        /// Number of ID changes per slot since the last ProfileUpdateSetOff; updateNpc is raised
        /// whenever it is above zero.
        /// </summary>
        public static int[] changeCount = new int[5];
        public static bool changeRoute = false;

        /**
           * SetProfileFace - Utility, Method
           * Sets the profile faces of the npc in the array. that array is mainly used for the npc list. 
          */
        public static void SetProfileFace(bool useDefault = false)
        {
            string profileType = Mystic.Cloud.SubManager.MemberProfileSystem.GetProfileType("h");

            // With no current save state the route check is skipped and oldRoute stays as it was.
            if (Player.CurrentSaveState != null && Player.CurrentSaveState.Route != oldRoute)
            {
                oldRoute = Player.CurrentSaveState.Route;
                changeRoute = true;
            }

            for (var i = 0; i < 5; i++)
            {
                // Only empty slots are loaded, so IDs already updated in memory by SetNewId are
                // not overwritten by the stored copy.
                if (oldNpcFaceId[i] == string.Empty)
                {
                    oldNpcFaceId[i] = PlayerPrefs.GetString(Constants.MEMBER_PROFILE.FACE_OLD_ID[i], string.Empty);
                }
                if (oldNpcBgId[i] == string.Empty)
                {
                    oldNpcBgId[i] = PlayerPrefs.GetString(Constants.MEMBER_PROFILE.BG_OLD_ID[i], string.Empty);
                }
                if (oldNpcTextId[i] == string.Empty)
                {
                    oldNpcTextId[i] = PlayerPrefs.GetString(Constants.MEMBER_PROFILE.TEXT_OLD_ID[i], string.Empty);
                }
            }

            // The default branch replaces only the face sprites; background sprites and comment
            // text keep whatever an earlier call stored.
            if (useDefault)
            {
                profileFace[0] = Mystic.Cloud.SubManager.MemberProfileSystem.GetDefaultImage("h");
                profileFace[1] = Mystic.Cloud.SubManager.MemberProfileSystem.GetDefaultImage("g");
                profileFace[2] = Mystic.Cloud.SubManager.MemberProfileSystem.GetDefaultImage("s");
                profileFace[3] = Mystic.Cloud.SubManager.MemberProfileSystem.GetDefaultImage("y");
                profileFace[4] = Mystic.Cloud.SubManager.MemberProfileSystem.GetDefaultImage("j");
            }
            else
            {
                // jumin
                profileType = Mystic.Cloud.SubManager.MemberProfileSystem.GetProfileType("h");
                // true asks for the face image and false for the background, both under the same
                // profile type.
                profileFace[0] = Mystic.Cloud.SubManager.MemberProfileSystem.GetProfileImage(profileType, true);
                profileBg[0] = Mystic.Cloud.SubManager.MemberProfileSystem.GetProfileImage(profileType, false);
                profileText[0] = Mystic.Cloud.SubManager.MemberProfileSystem.GetProfileComment(profileType);

                // zen
                profileType = Mystic.Cloud.SubManager.MemberProfileSystem.GetProfileType("g");
                profileFace[1] = Mystic.Cloud.SubManager.MemberProfileSystem.GetProfileImage(profileType, true);
                profileBg[1] = Mystic.Cloud.SubManager.MemberProfileSystem.GetProfileImage(profileType, false);
                profileText[1] = Mystic.Cloud.SubManager.MemberProfileSystem.GetProfileComment(profileType);

                // seven
                profileType = Mystic.Cloud.SubManager.MemberProfileSystem.GetProfileType("s");
                profileFace[2] = Mystic.Cloud.SubManager.MemberProfileSystem.GetProfileImage(profileType, true);
                profileBg[2] = Mystic.Cloud.SubManager.MemberProfileSystem.GetProfileImage(profileType, false);
                profileText[2] = Mystic.Cloud.SubManager.MemberProfileSystem.GetProfileComment(profileType);

                // yoosung
                profileType = Mystic.Cloud.SubManager.MemberProfileSystem.GetProfileType("y");
                profileFace[3] = Mystic.Cloud.SubManager.MemberProfileSystem.GetProfileImage(profileType, true);
                profileBg[3] = Mystic.Cloud.SubManager.MemberProfileSystem.GetProfileImage(profileType, false);
                profileText[3] = Mystic.Cloud.SubManager.MemberProfileSystem.GetProfileComment(profileType);

                // jaehee
                profileType = Mystic.Cloud.SubManager.MemberProfileSystem.GetProfileType("j");
                profileFace[4] = Mystic.Cloud.SubManager.MemberProfileSystem.GetProfileImage(profileType, true);
                profileBg[4] = Mystic.Cloud.SubManager.MemberProfileSystem.GetProfileImage(profileType, false);
                profileText[4] = Mystic.Cloud.SubManager.MemberProfileSystem.GetProfileComment(profileType);
            }
        }

        /**
         * SetNewId - 
         * Check if there are any new faces/bg/text, if so, count the change and flag the npc for an update.
        */
        public static void SetNewId(string npc, string id, string idType)
        {
            int npcIndex = GetNpcIndex(npc);

            // Changes are counted only while the main menu level is loaded and for a known NPC;
            // otherwise caches and PlayerPrefs stay untouched. If SetProfileFace has not loaded
            // the slot yet it is still empty, so any non-empty ID counts as a change.
            if (Application.loadedLevelName == Constants.LEVELS.MAIN_MENU && npcIndex != -1)
            {
                // Example: cached face ID "a", call with "b" and TYPE_FACE: the count goes from 0
                // to 1, "b" is cached and saved, and a repeat call with "b" adds nothing.
                if (oldNpcFaceId[npcIndex] != id && idType == Constants.MEMBER_PROFILE.TYPE_FACE)
                {
                    changeCount[npcIndex] += 1;
                    oldNpcFaceId[npcIndex] = id;
                    PlayerPrefs.SetString(Constants.MEMBER_PROFILE.FACE_OLD_ID[npcIndex], id);
                }

                if (oldNpcBgId[npcIndex] != id && idType == Constants.MEMBER_PROFILE.TYPE_BG)
                {
                    changeCount[npcIndex] += 1;
                    oldNpcBgId[npcIndex] = id;
                    PlayerPrefs.SetString(Constants.MEMBER_PROFILE.BG_OLD_ID[npcIndex], id);
                }

                if (oldNpcTextId[npcIndex] != id && idType == Constants.MEMBER_PROFILE.TYPE_TEXT)
                {
                    changeCount[npcIndex] += 1;
                    oldNpcTextId[npcIndex] = id;
                    PlayerPrefs.SetString(Constants.MEMBER_PROFILE.TEXT_OLD_ID[npcIndex], id);
                }
            }
            // The flag follows the count, also outside the main menu, and stays up until
            // ProfileUpdateSetOff resets both.
            if (npcIndex >= 0 && changeCount[npcIndex] > 0)
            {
                updateNpc[npcIndex] = true;
            }
        }

        /**
         * ProfileUpdateSetOff - Method
         * Clears the change count and the update flag of the npc.
         */
        public static void ProfileUpdateSetOff(string npc)
        {
            int npcIndex = GetNpcIndex(npc);
            // Unknown names are ignored rather than indexing the arrays with -1.
            if (npcIndex < 0)
            {
                return;
            }
            changeCount[npcIndex] = 0;
            updateNpc[npcIndex] = false;
        }

        /// <summary>
        /// No bounds check: an index outside 0 to 4 throws IndexOutOfRangeException.
        /// </summary>
        public static bool GetNpcUpdateStatus(int npcIndex)
        {
            return updateNpc[npcIndex];
        }

        /// <summary>
        /// Linear scan without an early exit, so if a name appears twice the last index wins; -1
        /// means not found.
        /// </summary>
        public static int GetNpcIndex(string npc)
        {
            int npcIndex = -1;

            for (int i = 0; i < Constants.NAMES.CHARACTERS.Length; i++)
            {
                if (Constants.NAMES.CHARACTERS[i] == npc)
                {
                    npcIndex = i;
                }
            }

            return npcIndex;
        }
    }
}
