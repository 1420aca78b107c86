/*
 * Holds one chatroom's schedule and content data and turns its script name and section into asset
 * bundle names. The constructor parses the start time, puts empty arrays in place of missing
 * participant lists, and derives the story section and the incoming call. The instance bundle
 * methods pass ArchiveScript.Name and Section to the static name builders and apply the se1/se2
 * rewrites. Voice, CG and background names also go through the section "-1" swap in
 * GetExtraBundleName, and background and music names are then looked up in a mapping table.
 * Route-specific story titles and calls come from the first matching StoryBranch. Equality and
 * hashing depend only on Section and Day.
 */
using System;
using System.Text;
using UnityEngine;
using Mystic.Archive;
using Mystic.Phone;
using Mystic.Localization;
using Mystic.Config;

namespace Mystic.ChatroomList
{
    
    public class Chatroom
    {
        // Hack: All this is done to minimize changes to CALL command interface
        public Chatroom()
        {
        }

        /// <summary>
        /// Throws from ParseTime when startTime lacks the delimiter or has non-numeric pieces.
        /// Missing participant arrays become empty ones, but storyBranches stays null when omitted,
        /// which the Resolve methods check for. The parameterless constructor sets nothing, so its
        /// instances keep null arrays and a zero StartTime.
        /// </summary>
        public Chatroom(Script archiveScript, string section, string startTime, 
            string[] participants = null, string[] lateParticipants = null, string title = "", string incomingCallSection = null,
            string storyTitle = "", string[] storyParticipants = null, string routeCheckpoint = "", StoryBranch [] storyBranches = null)
        {
            ArchiveScript = archiveScript;
            Section = section;
            StartTime = ParseTime(startTime);
            Participants = participants ?? new string[0];
            LateParticipants = lateParticipants ?? new string[0];
            Title = title;

            // Story Mode Data
            StoryTitle = Translation.Get(storyTitle);
            StoryParticipants = storyParticipants ?? new string[0];
            RouteCheckpoint = routeCheckpoint;

            if (!string.IsNullOrEmpty(incomingCallSection))
            {
                // archiveScript is only read here when a call section is given; the call is built
                // from the script name plus that section.
                PhoneCall = new IncomingCall(archiveScript.Name, incomingCallSection);
            }

            StoryBranches = storyBranches;
            // Runs after StoryTitle and StoryParticipants are assigned, since HasStoryMode reads
            // them; without story data StorySection stays null.
            if (HasStoryMode())
            {
                // For example, section "12" gives "12_story".
                StorySection = section + "_story";
            }
        }

        /// <summary>
        /// Used by <see cref="RouteManager"/> for backtracking into the chatroom.
        /// </summary>
        public static Chatroom ActiveChatroom { get; set; }

        // ChatroomData
        // ---------------------------------------------------------------------
        public Script ArchiveScript { get; protected set; }
        public string[] Participants { get; protected set; }
        public string[] LateParticipants { get; protected set; }
        public string Section { get; protected set; }
        public string StorySection { get; protected set; }
        public string Title { get; protected set; }
        public string StoryTitle { get; protected set; }
        public string[] StoryParticipants { get; protected set; }
        public string RouteCheckpoint { get; protected set; }
        public IncomingCall PhoneCall { get; protected set; }
        public StoryBranch[] StoryBranches { get; protected set; }

        /// <summary>
        /// Built by ParseTime; hours above 23 roll into whole days, so a start of 25 hours reports
        /// Hours as 1 in GetStartHour and the formatters.
        /// </summary>
        public TimeSpan StartTime { get; protected set; }
        /// <summary>
        /// Set after construction; together with Section it decides Equals and GetHashCode, so keep
        /// it fixed while the instance sits in a hashed collection.
        /// </summary>
        public int Day { get; set; }


        public int GetStartHour() {
            return StartTime.Hours;
        }

        public string GetLocalizedTitle() {
            // Checks the raw key, so an empty Title yields empty text without a translation
            // lookup.
            if (string.IsNullOrEmpty(Title)) {
                return string.Empty;
            }

            return Translation.Get(Title);
        }

        // HACK: Needed to avoid having to rewrite weird conditionals in multiple parts of the codebase (see CGSpriteMap.AssignSpritePack).
        //       Ideally, we would update those parts and keep all time/date management in DateUtils.
        public DateTime ConvertStartTimeToDate(DateTime refTime, bool isTextMessage = false)
        {
            // Day 1 maps to the reference date itself; Day 0 or below also gives offset 0, and
            // anything past Day 21 is capped at 20 extra days.
            int adjustedDay = Mathf.Clamp(Day - 1, 0, 20);
            // Only the date part of refTime is kept; seconds are zeroed and the new DateTime has
            // unspecified Kind. Example: StartTime 21:30 and Day 3 give refTime's date plus two
            // days at 21:30:00.
            DateTime dt = new DateTime(refTime.Year, refTime.Month, refTime.Day, StartTime.Hours, StartTime.Minutes, 0);
            return dt.AddDays(adjustedDay);
        }

        public string GetFormattedStartTime()
        {
            StringBuilder formattedTime = new StringBuilder(14);
            // D2 pads to two digits, so 9 h 5 min gives "09:05"; Math.Abs drops the sign of
            // negative components.
            formattedTime.Append(Math.Abs(StartTime.Hours).ToString("D2"));
            formattedTime.Append(':');
            formattedTime.Append(Math.Abs(StartTime.Minutes).ToString("D2"));
            return formattedTime.ToString();
        }

        public string BuildTitle()
        {
            string fullTitle = string.Empty;

            int participantIdx = 0;
            if (Participants != null)
            {
                foreach (string person in Participants)
                {
                    // Each participant id is translated as "name." plus the id, and separators go
                    // only between entries: ["a","b"] gives the translations of name.a and name.b
                    // joined by ", ", and no participants gives an empty string.
                    fullTitle += Translation.Get("name." + person);
                    if (participantIdx < Participants.Length - 1)
                    {
                        fullTitle += ", ";
                    }
                    ++participantIdx;
                }
            }

            return fullTitle;
        }

        public bool HasNormalMode()
        {
            // Uses the untranslated Title, unlike HasStoryMode, which sees StoryTitle after the
            // constructor translated it.
            bool hasTitle = !string.IsNullOrEmpty(Title);

            bool hasParticipants = (Participants != null) && (Participants.Length > 0);

            // Must contain a valid title or participants.
            return (hasTitle) || (hasParticipants);
        }

        public bool HasStoryMode()
        {
            // Must contain either a valid story title OR valid participants.
            return (!string.IsNullOrEmpty(StoryTitle)) || 
                   (StoryParticipants != null && StoryParticipants.Length > 0);
        }

        public bool HasRouteCheckpoint()
        {
            return RouteCheckpoint != null && RouteCheckpoint.Length > 0;
        }

        public string FindFirstParticipant()
        {
            string firstParticipant = null;

            // Late participants are used only when the main list is empty; null comes back when
            // both are empty or null.
            if (Participants != null && Participants.Length > 0)
            {
                firstParticipant = Participants[0];
            }
            else if (LateParticipants != null && LateParticipants.Length > 0)
            {
                firstParticipant = LateParticipants[0];
            }

            return firstParticipant;
        }

        public override string ToString()
        {
            // string.Format prints the arrays by their type name, not their contents.
            return string.Format("[Chatroom: ArchiveScript={0}, Participants={1}, LateParticipants={2}," +
                                 "Section={3}, StorySection={4}, Title={5}, StoryTitle={6}, StoryParticipants={7}," +
                                 "RouteCheckpoint={8}, PhoneCall={9}, StoryBranches={10}, StartTime={11}, Day={12}]",
                                 ArchiveScript, Participants, LateParticipants,
                                 Section, StorySection, Title, StoryTitle, StoryParticipants,
                                 RouteCheckpoint, PhoneCall, StoryBranches, StartTime, Day);
        }        

        public string ResolveStoryTitleByRoute(string route)
        {
            string title = StoryTitle;

            // The first branch whose Route equals route ignoring case wins; with no match or no
            // branches the default StoryTitle is returned.
            if (StoryBranches != null && StoryBranches.Length > 0)
            {
                for (int i = 0; i < StoryBranches.Length; ++i)
                {
                    if (StoryBranches[i].Route.Equals(route, StringComparison.OrdinalIgnoreCase))
                    {
                        title = StoryBranches[i].Title;
                        break;
                    }
                }
            }

            return title;
        }

        public IncomingCall ResolveIncomingCallByRoute(string route)
        {
            IncomingCall incomingCall = PhoneCall;

            if (StoryBranches != null && StoryBranches.Length > 0)
            {
                for (int i = 0; i < StoryBranches.Length; ++i)
                {
                    if (StoryBranches[i].Route.Equals(route, StringComparison.OrdinalIgnoreCase))
                    {
                        // A matching branch replaces the default call even if its own PhoneCall is
                        // null.
                        incomingCall = StoryBranches[i].PhoneCall;
                        break;
                    }
                }
            }

            return incomingCall;
        }


        // ---------------------------------------------------------------------
        public string GetVoiceBundleName(bool isParticipating = true)
        {
            // Example: script "xb12", section "3", participating, script in neither rule list: the
            // static builder yields the VN_VOICE directory plus "/xp1b2_3_v"; GetExtraBundleName
            // then changes it only when Section is "-1".
            string name = ArchiveScript.Name;
            string bundle = GetVoiceBundleName(name, Section, isParticipating);

            // Swap Bundle Name for Extra Assets (Ie. Doors Version, etc.)
            bundle = GetExtraBundleName(bundle, Section);

            return bundle;
        }

        public string GetCgBundleName(bool isVn = false)
        {
            string name = ArchiveScript.Name;
            // Only this instance path strips "_new" before building; the static builder receives
            // the cleaned name.
            if (name.Contains("_new"))
            {
                name = name.Replace("_new", string.Empty);
            }

            string bundle = GetCgBundleName(name, Section, isVn);
            
            // Swap Bundle Name for Extra Assets (Ie. Doors Version, etc.)
            bundle = GetExtraBundleName(bundle, Section);

            return bundle;
        }

        public string[] GetBgBundleName(bool isVn = false)
        {
            // The instance subname appends any parseable Section, including "-1", while the static
            // builder drops negative sections.
            string bundlePostfix = BuildCgBundleSubname(isVn);
            if (bundlePostfix.Contains("_new"))
            {
                bundlePostfix = bundlePostfix.Replace("_new", string.Empty);
            }
            // Keys containing se1, se2 or ae_0 lose every "_v", and se1/se2 become "v"/"u" before
            // the lookup; script "se1", section "2", isVn gives "se1_2_v", which becomes "v_2".
            if (bundlePostfix.Contains("se1") || bundlePostfix.Contains("se2") || bundlePostfix.Contains("ae_0"))
            {
                bundlePostfix = bundlePostfix.Replace("_v", string.Empty);

                if (bundlePostfix.Contains("se1"))
                {
                    bundlePostfix = bundlePostfix.Replace("se1", "v");
                }
                if (bundlePostfix.Contains("se2"))
                {
                    bundlePostfix = bundlePostfix.Replace("se2", "u");
                }
            }     
            bundlePostfix = GetExtraBundleName(bundlePostfix, Section);

            // Returns null when the computed key has no entry in the background table.
            if(BundleMapping.BACKGROUND_TEXTURE.MAP.ContainsKey(bundlePostfix)) {
                return BundleMapping.BACKGROUND_TEXTURE.MAP[bundlePostfix];
            }
            return null;
        }

        public string[] GetBgmBundleName(bool isVn = false, bool isParticipating = true)
        {
            string name = ArchiveScript.Name;
            // Keys containing se1, se2 or ae_0 lose every "_v" here, so a VN key with ae_0 is
            // looked up without that suffix. No GetExtraBundleName swap is applied on this path.
            string bundleName = GetBgmBundleName(name, Section, isParticipating, isVn);

            if (bundleName.Contains("se1") || bundleName.Contains("se2") || bundleName.Contains("ae_0"))
            {
                bundleName = bundleName.Replace("_v", string.Empty);

                if (bundleName.Contains("se1"))
                {
                    bundleName = bundleName.Replace("se1", "v");
                }
                if (bundleName.Contains("se2"))
                {
                    bundleName = bundleName.Replace("se2", "u");
                }
            }

            // Returns null when the key is not in the music table.
            if(BgmList.BGMLIST.COMMAND.BGM.MAP.ContainsKey(bundleName)) {
                return BgmList.BGMLIST.COMMAND.BGM.MAP[bundleName];
            }
            return null;
       }


        public override bool Equals(object obj)
        {
            // This throws InvalidCastException for other types and NullReferenceException for
            // null. GetHashCode is based on Section and Day.
            Chatroom chatroom = (Chatroom) obj;
            // Two chatrooms from different scripts compare equal when Section and Day match.
            return (this.Section == chatroom.Section && this.Day == chatroom.Day);
        }

        public override int GetHashCode()
        {
            // * binds tighter than ^, so this is (hash(Section) * 397) ^ Day; a null Section with
            // Day 3 hashes to 3.
            return unchecked(((Section != null) ? Section.GetHashCode() : 0) * 397 ^ Day);
        }





        // ---------------------------------------------------------------------
        public static string GetVoiceBundleName(string eScript, string eSection, bool isParticipating = true)
        {
            int sectionNum;
            bool succeeded = int.TryParse(eSection, out sectionNum);

            // Use VN assets?
            string bundlePostfix = string.Empty;

            // Exception for Cutscenes
            string filename = eScript;
            // Scripts containing se1 or se2 become the bare names "v" or "u" with no postfix and
            // skip VoiceNameExceptionCheck. Other scripts get "_v" unless IGNORE_VN lists them,
            // and they get a "p" prefix when participating or an "a" prefix otherwise from the
            // exception check.
            if (!eScript.Contains("se1") && !eScript.Contains("se2"))
            {
                if (Constants.ASSET_BUNDLE.BUNDLE_RULES.IGNORE_VN.Contains(eScript))
                {
                    bundlePostfix = string.Empty;
                }
                else
                {
                    bundlePostfix = "_v";
                }

                string voiceBundlePrefix = (isParticipating) ? "p" : "a";

                filename = VoiceNameExceptionCheck(eScript, voiceBundlePrefix);
            }
            else
            {
                if (eScript.Contains("se1"))
                {
                    filename = "v";
                }
                else if (eScript.Contains("se2"))
                {
                    filename = "u";
                }
            }

            // Tested on eScript but applied to the rewritten filename, after any prefix was
            // inserted.
            if (eScript.Contains("_new"))
            {
                filename = filename.Replace("_new", string.Empty);
            }

            // Section is valid and not listed among the scripts that ignore sections
            if (succeeded && sectionNum >= 0 && (Constants.ASSET_BUNDLE.BUNDLE_RULES.IGNORE_SECTION.Contains(eScript) == false))
            {
                // Negative or non-numeric sections, and scripts in IGNORE_SECTION, get no section
                // part; "-1" parses but is dropped here.
                return (Constants.ASSET_BUNDLE.DIRECTORY.VN_VOICE + "/" + filename + "_" + eSection + bundlePostfix);
            }
            else
            {
                return (Constants.ASSET_BUNDLE.DIRECTORY.VN_VOICE + "/" + filename + bundlePostfix);
            }
        }

        public static string GetCgBundleName(string eScript, string eSection, bool isVn = false)
        {
            int sectionNum;
            bool succeeded = int.TryParse(eSection, out sectionNum);

            // Use VN assets?
            string bundlePostfix = (isVn) ? "_v" : string.Empty;

            // IGNORE_VN overrides isVn. Below, se1/se2 scripts also drop the postfix, but only
            // when the section is a non-negative number.
            if (Constants.ASSET_BUNDLE.BUNDLE_RULES.IGNORE_VN.Contains(eScript))
            {
                bundlePostfix = string.Empty;
            }

            if (succeeded && sectionNum >= 0)
            {
                if (eScript.Contains("se1"))
                {
					bundlePostfix = string.Empty;
                    eScript = "v";
                }
                else if (eScript.Contains("se2"))
                {
					bundlePostfix = string.Empty;
                    eScript = "u";
                }

                // IGNORE_SECTION is checked against the rewritten name, so an se1 script is
                // checked as "v".
                string sectionPart = (Constants.ASSET_BUNDLE.BUNDLE_RULES.IGNORE_SECTION.Contains(eScript)) ? string.Empty : "_" + eSection;
                string rawName = eScript + sectionPart + bundlePostfix;
                // Example: "xb12", section "4", isVn, unlisted: "xb12_4_v" becomes "x1b2_4_v",
                // giving the CG_TEXTURE directory plus "/x1b2_4_v".
                string adjustedName = CgNameExceptionCheck(rawName);

                string path = Constants.ASSET_BUNDLE.DIRECTORY.CG_TEXTURE + "/" + adjustedName;
                // The "_img" suffix is decided by the bare adjusted name, here and in the
                // fallback branch below.
                if (Constants.ASSET_BUNDLE.NEED_IMG.Contains(adjustedName))
                {
                    return path + "_img";
                }
                else
                {
                    return path;
                }
            }

            // Path for non-numeric or negative sections: no section part and no se1/se2 rewrite.
            string rawName2 = eScript + bundlePostfix;
            string adjustedName2 = CgNameExceptionCheck(rawName2);

            string path2 = Constants.ASSET_BUNDLE.DIRECTORY.CG_TEXTURE + "/" + adjustedName2;
            if (Constants.ASSET_BUNDLE.NEED_IMG.Contains(adjustedName2))
            {
                return path2 + "_img";
            }
            else
            {
                return path2;
            }
        }

        public static string[] GetBgBundleName(string eScript, string eSection)
        {
            // Only exact names are rewritten here, unlike the Contains checks in the other
            // builders.
            if (eScript == "se1")
            {
                eScript = "v";
            }
            else if (eScript == "se2")
            {
                eScript = "u";
            }
            
            // This builder adds "_v" unless IGNORE_VN lists the script; there is no isVn choice.
            string bundlePostfix = BuildCgBundleSubname(eScript, eSection);

            if(BundleMapping.BACKGROUND_TEXTURE.MAP.ContainsKey(bundlePostfix)) {
                return BundleMapping.BACKGROUND_TEXTURE.MAP[bundlePostfix];
            }
            return null;
        }
        


        // ---------------------------------------------------------------------
        #region CONVERSION UTILITIES
        public static string GetExtraBundleName(string bundleName, string section){
            // Acts only for section "-1". The four tables are tried in order. The first entry
            // found anywhere in the name has every occurrence replaced by the entry at the same
            // index of its paired table, and that result returns at once. BEFORE_SWAP1 and
            // BEFORE_SWAP2 both pair with AFTER_SWAP. Other sections pass through unchanged.
            if (section == "-1"){
                for(int i=0; i<Constants.EXTRA_BUNDLE_NAME_SWAP.BEFORE_SWAP1.Length; i++){
                    if (bundleName.Contains(Constants.EXTRA_BUNDLE_NAME_SWAP.BEFORE_SWAP1[i])){
                        return bundleName = bundleName.Replace(Constants.EXTRA_BUNDLE_NAME_SWAP.BEFORE_SWAP1[i], Constants.EXTRA_BUNDLE_NAME_SWAP.AFTER_SWAP[i]);
                    }
                }
                for(int j=0; j<Constants.EXTRA_BUNDLE_NAME_SWAP.BEFORE_SWAP2.Length; j++){
                    if (bundleName.Contains(Constants.EXTRA_BUNDLE_NAME_SWAP.BEFORE_SWAP2[j]) || bundleName == Constants.EXTRA_BUNDLE_NAME_SWAP.BEFORE_SWAP2[j]){
                        return bundleName = bundleName.Replace(Constants.EXTRA_BUNDLE_NAME_SWAP.BEFORE_SWAP2[j], Constants.EXTRA_BUNDLE_NAME_SWAP.AFTER_SWAP[j]);
                    }
                }
                for(int k=0; k<Constants.EXTRA_BUNDLE_NAME_SWAP.BEFORE_VOICE_A_SWAP.Length; k++){
                    if (bundleName.Contains(Constants.EXTRA_BUNDLE_NAME_SWAP.BEFORE_VOICE_A_SWAP[k])){
                        return bundleName = bundleName.Replace(Constants.EXTRA_BUNDLE_NAME_SWAP.BEFORE_VOICE_A_SWAP[k], Constants.EXTRA_BUNDLE_NAME_SWAP.AFTER_VOICE_A_SWAP[k]);
                    }
                }
                for(int l=0; l<Constants.EXTRA_BUNDLE_NAME_SWAP.BEFORE_VOICE_P_SWAP.Length; l++){
                    if (bundleName.Contains(Constants.EXTRA_BUNDLE_NAME_SWAP.BEFORE_VOICE_P_SWAP[l])){
                        return bundleName = bundleName.Replace(Constants.EXTRA_BUNDLE_NAME_SWAP.BEFORE_VOICE_P_SWAP[l], Constants.EXTRA_BUNDLE_NAME_SWAP.AFTER_VOICE_P_SWAP[l]);
                    }
                }

            }
            return bundleName;
        }

        // HACK: This is a temporary measure to accommodate the new class structure.
        //       Previously, the CHATROOM command accepted a semi-flexible number of agruments.
        //       This function is a simplified version of the previous code.
        protected TimeSpan ParseTime(string formattedTime)
        {
            TimeSpan timeSpan;

            // Needs the delimiter; the first two pieces become hours and minutes, and any further
            // pieces are ignored. Convert.ToInt32 throws FormatException for non-numeric pieces.
            // Example: pieces "21" and "30" give 21:30:00.
            if (formattedTime.Contains(ClassConstants.CHATROOM_LIST.TIME_DELIMITER.ToString()))
            {
                string[] timeArg = formattedTime.Split(ClassConstants.CHATROOM_LIST.TIME_DELIMITER);
                timeSpan = new TimeSpan(Convert.ToInt32(timeArg[0]), Convert.ToInt32(timeArg[1]), 0);
            }
            else
            {
                throw new Exception(string.Format("{0} is not a valid format for a Chatroom instance.", formattedTime));
            }

            return timeSpan;
        }

        private string BuildCgBundleSubname(bool isVn)
        {
            // IGNORE_SECTION scripts return their raw name, with no exception rewrite and no "_v".
            if (Constants.ASSET_BUNDLE.BUNDLE_RULES.IGNORE_SECTION.Contains(ArchiveScript.Name))
            {
                return ArchiveScript.Name;
            }

            int sectionNum;
            bool succeeded = int.TryParse(Section, out sectionNum);

            // Use VN assets?
            string bundlePostfix = (isVn) ? "_v" : string.Empty;

            // Any parseable Section is appended, including negatives, so "-1" gives the name plus
            // "_-1".
            if (succeeded)
            {
                string scriptName = CgNameExceptionCheck(ArchiveScript.Name);
                return string.Format("{0}_{1}{2}", scriptName, Section, bundlePostfix);
            }
            else
            {
                string scriptName = CgNameExceptionCheck(ArchiveScript.Name);
                return string.Format("{0}{1}", scriptName, bundlePostfix);
            }
        }

        public static string GetBgmBundleName(string eScript, string eSection, bool isParticipating = true, bool isVn = false)
        {            
            // Use VN assets?
            string bundlePostfix = string.Empty;

            // Exception for Cutscenes
            string filename = eScript;
            // BGM keys carry no directory and end in "_" plus the section, whatever its value.
            if (Constants.ASSET_BUNDLE.BUNDLE_RULES.IGNORE_VN.Contains(eScript)) 
            {
                bundlePostfix = string.Empty;
            }
            else
            {
                bundlePostfix = (isVn) ? "_v" : string.Empty;
            }

            // Matches "se" anywhere in the name, not only se1/se2. Such names get no p/a prefix,
            // and the rest of their text is kept, so "se2_x" becomes "u_x".
            if (!filename.Contains("se"))
            {
                string voiceBundlePrefix = (isParticipating) ? "p" : "a";
                filename = VoiceNameExceptionCheck(eScript, voiceBundlePrefix);
            }
            else
            {
                if (filename.Contains("se1"))
                {
                    filename = filename.Replace("se1", "v");
                }
                if (filename.Contains("se2"))
                {
                    filename = filename.Replace("se2", "u");
                }
            }

            if (filename.Contains("_new"))
            {
                filename = filename.Replace("_new", string.Empty);
            }

            // Example: "xb12", section "3", participating, not VN: "xp1b2_3".
            return (filename + "_" + eSection + bundlePostfix);
        }


        private static string BuildCgBundleSubname(string eScript, string eSection)
        {
            int sectionNum;
            bool succeeded = int.TryParse(eSection, out sectionNum);

            // Use VN assets?
            string bundlePostfix = (Constants.ASSET_BUNDLE.BUNDLE_RULES.IGNORE_VN.Contains(eScript)) ? string.Empty : "_v";

            string scriptName = CgNameExceptionCheck(eScript);

            // Unlike the instance overload, negative sections are dropped.
            if (succeeded && sectionNum >= 0)
            {
                return string.Format("{0}_{1}{2}", scriptName, eSection, bundlePostfix);
            }
            else
            {
                return string.Format("{0}{1}", scriptName, bundlePostfix);
            }
        }

        private static string CgNameExceptionCheck(string filename)
        {
            // Extraneous Characters
            if (filename.Length > 2 && filename.IndexOf('b') == 1)
            {
                filename = filename.Remove(1, 1);
                filename = filename.Insert(2, "b");
                if (filename.Contains("br"))
                {
                    filename = filename.Remove(2, 1);
                    filename = filename.Insert(3, "b");
                }
            }

            return filename;
        }

        private static string VoiceNameExceptionCheck(string filename, string voiceBundlePrefix = null)
        {
            // Exceptions? Only compacted names use this function.
            // Multiple checks on the filename are redundant, but better for readability.
            if (filename.Equals("c23b"))
            {
                return "cp23b";
            }
            if (filename.Equals("c13b"))
            {
                return "cp13b";
            }

            // Extraneous Characters
            if (filename.Length > 2 && filename.IndexOf('b') == 1)
            {
                filename = filename.Remove(1, 1);
                filename = filename.Insert(2, "b");
                if (!string.IsNullOrEmpty(voiceBundlePrefix))
                {
                    filename = filename.Insert(1, voiceBundlePrefix);
                }
                if (filename.Contains("br"))
                {
                    if (!string.IsNullOrEmpty(voiceBundlePrefix))
                    {
                        filename = filename.Remove(3, 1);
                        filename = filename.Insert(4, "b");
                    }
                    else
                    {
                        filename = filename.Remove(2, 1);
                        filename = filename.Insert(3, "b");
                    }
                }
            }
            else if (filename.Length > 2 && !filename.Contains("ae") && !filename.Contains("ne") && !filename.Contains("ge"))
            {
                filename = filename.Insert(1, voiceBundlePrefix);
            }
            else if (filename.Contains("fd"))
            {
                filename = filename.Insert(2, voiceBundlePrefix);
            }
            
            return filename;
        }
        #endregion CONVERSION UTILITIES
    }
}
