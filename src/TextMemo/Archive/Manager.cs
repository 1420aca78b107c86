/*
 * Loads the text-message archive script into named sections and answers lookups on them for the
 * text memo screens. The constructor sets the base path and creates the uid-to-line maps, then
 * parses both the present and absent versions of the script. That order matters because parsing
 * fills the maps at the same time as the section lists. The other methods read copies of those
 * sections to build previews, dated uid lists, filtered content and the lines that follow a chosen
 * option. Select and select-end commands mark where an option block starts.
 */
using Mystic.Archive;
using Mystic.Chat.Command.Fiddler;
using Mystic.Cloud.Save;
using Mystic.Config;
using Mystic.Config.Constants;
using System;
using System.Collections.Generic;
using Script = Mystic.Archive.Script;

namespace Mystic.TextMemo.Archive
{
    public class Manager : BaseManager
    {
        /***********************************************************
        * Details
        ***********************************************************/
        private Dictionary<string, List<string>> presentScriptSections = new Dictionary<string, List<string>>();
        /// <summary>
        /// Maps a section name to its body lines, parsed once from the absent script; the
        /// dictionary above holds the same for the present script.
        /// </summary>
        private Dictionary<string, List<string>> absentScriptSections = new Dictionary<string, List<string>>();

        /***********************************************************
        * Central
        ***********************************************************/
        public Manager()
        {
            BasePath = TEXT_MESSAGE.PATH;

            PresentUidLines = new Dictionary<string, string>();
            AbsentUidLines = new Dictionary<string, string>();

            ParseScriptSections(Archives.TEXT_MESSAGE.ALL);
        }

        /// <summary>
        /// Maps a uid to its full script line, gathered from every section of the present script.
        /// </summary>
        public Dictionary<string, string> PresentUidLines { get; set; }
        public Dictionary<string, string> AbsentUidLines { get; set; }

        /***********************************************************
        * Parsing
        ***********************************************************/
        public override void ParseScriptSections(Script archiveScript)
        {
            // In testing mode nothing is parsed, so the sections and uid maps stay empty and
            // ReadScriptAtSection returns its one-empty-line default.
            if (!Control.GamePlay.InTestingMode)
            {
                ParseScriptSections(archiveScript, true, ref this.presentScriptSections);
                ParseScriptSections(archiveScript, false, ref this.absentScriptSections);
            }
        }

        /// <summary>
        /// Fills sections only once: a dictionary that is already non-empty makes it return at
        /// once. A line that only opens a tag starts a section, and its key is that line without
        /// brackets. Lines up to the next closing tag become the section's body and are also
        /// entered in the uid map. Lines outside any section are ignored, and a section still open
        /// at the end of input is dropped.
        /// </summary>
        public void ParseScriptSections(Script archiveScript, bool usePresentScript, ref Dictionary<string, List<string>> sections)
        {
            if (sections.Count > 0)
                return;

            string line;
            string currentSectionKey = null;
            List<string> currentSectionList = null;

            using (var reader = this.ResolveReader(archiveScript, usePresentScript))
            {
                while ((line = reader.ReadLine()) != null)
                {
                    if (CommandControl.IsComment(line))
                        continue;

                    if (CommandControl.IsOpeningTag(line) && !CommandControl.IsClosingTag(line) && !CommandControl.IsSelfClosingCommand(line))
                    {
                        // An opening tag seen while a section is still open discards the
                        // unfinished list and starts over under the new key.
                        currentSectionKey = Formatter.RemoveBrackets(line);
                        currentSectionList = new List<string>();
                    }
                    else if (currentSectionList != null)
                    {
                        if (CommandControl.IsClosingTag(line))
                        {
                            // Stores a copy of the list; a section name that appears twice makes
                            // Dictionary.Add throw.
                            sections.Add(currentSectionKey, new List<string>(currentSectionList));
                            currentSectionList = null;
                        }
                        else
                        {
                            this.AddToUidLines(line, usePresentScript);
                            currentSectionList.Add(line);
                        }
                    }
                }
            }
        }

        /***********************************************************
        * Tasks
        ***********************************************************/
        public List<string> BuildAllPreviousContent(TextMessage textMessage)
        {
            // Output follows the order GetSortDatedUids returns, and a uid with no line in either
            // map is skipped rather than added as an empty entry.
            List<KeyValuePair<string, string>> sortedUids = textMessage.GetSortDatedUids();
            List<string> allContent = new List<string>();

            foreach (var pair in sortedUids)
            {
                var uid = pair.Key;

                var content = this.FindContentFromUid(uid);

                if (!string.IsNullOrEmpty(content))
                    allContent.Add(content);
            }

            return allContent;
        }

        /// <summary>
        /// Present lines take precedence over absent ones for the same uid, and an unknown uid
        /// gives an empty string.
        /// </summary>
        public string FindContentFromUid(string uid)
        {
            string content = string.Empty;

            if (this.PresentUidLines.ContainsKey(uid))
            {
                content = this.PresentUidLines[uid];
            }
            else if (this.AbsentUidLines.ContainsKey(uid))
            {
                content = this.AbsentUidLines[uid];
            }

            return content;
        }

        /// <summary>
        /// Drops every line whose uid is already in cloudData, and drops all option lines once any
        /// one option uid is there. Example: with lines a, s1 (select) and s2 (select) and
        /// cloudData {a, s1}, the result is empty; with {a} alone it keeps s1 and s2.
        /// </summary>
        public string[] FilterContentWithCloudData(string[] originalContent, IDictionary<string, string> cloudData)
        {
            var newContent = new List<string>();

            // Settled by a full first pass, because a recorded option may come after other option
            // lines that the second pass must also remove.
            var optionAlreadyChecked = false;

            foreach (string scriptLine in originalContent)
            {
                string uid = Basic.GetUidFromLine(scriptLine).Trim();

                bool isOption = CommandControl.IsCommand(scriptLine, CHAT.COMMAND_SYNTAX.SELECT) ||
                    CommandControl.IsCommand(scriptLine, CHAT.COMMAND_SYNTAX.SELECT_END);

                if (cloudData.ContainsKey(uid))
                {
                    if (isOption)
                    {
                        optionAlreadyChecked = true;
                        break;
                    }
                }
            }

            foreach (string scriptLine in originalContent)
            {
                string uid = Basic.GetUidFromLine(scriptLine).Trim();

                bool isOption = CommandControl.IsCommand(scriptLine, CHAT.COMMAND_SYNTAX.SELECT) ||
                    CommandControl.IsCommand(scriptLine, CHAT.COMMAND_SYNTAX.SELECT_END);

                if (!cloudData.ContainsKey(uid))
                {
                    if (!isOption || !optionAlreadyChecked)
                    {
                        newContent.Add(scriptLine);
                    }   
                }
            }

            return newContent.ToArray();
        }

        public string[] ReadScriptAtSection(string section, bool usePresentScript)
        {
            // A missing section yields one empty line rather than an empty array. ToArray hands
            // out a copy, so callers cannot change the stored section.
            string[] content = new string[] { string.Empty };

            if (usePresentScript)
            {
                if (this.presentScriptSections.ContainsKey(section))
                {
                    content = this.presentScriptSections[section].ToArray();
                }
            }
            else
            {
                if (this.absentScriptSections.ContainsKey(section))
                {
                    content = this.absentScriptSections[section].ToArray();
                }
            }

            return content;
        }

        /// <summary>
        /// Uses textMessage.IsPresent to choose the script half, then resolves the newest viewable
        /// line and splits it into speaker and text. A speaker found in NAMES.SHORTHAND_MAP is
        /// replaced by the mapped name.
        /// </summary>
        public string[] DeterminePreviewSpeakerAndText(TextMessage textMessage, string section)
        {
            string[] originalContent = this.ReadScriptAtSection(section, textMessage.IsPresent);
            string[] speakerAndText = new string[] { string.Empty, string.Empty };

            string scriptLine = this.ResolveLatestText(textMessage, originalContent);

            speakerAndText = Basic.ParseSpeakerAndText(scriptLine);

            if (NAMES.SHORTHAND_MAP.ContainsKey(speakerAndText[0]))
            {
                speakerAndText[0] = NAMES.SHORTHAND_MAP[speakerAndText[0]];
            }

            return speakerAndText;
        }

        public Dictionary<string, string> BuildNextDatedUids(string section, string npc, bool usePresentScript, DateTime messageTime)
        {
            string[] content = this.ReadScriptAtSection(section, usePresentScript);

            return this.BuildNextDatedUids(content, npc, messageTime);
        }

        /// <summary>
        /// Maps each uid before the first select or select-end line to the message time as a
        /// formatted string. Later lines are not dated, and a repeated uid keeps its first entry.
        /// </summary>
        public Dictionary<string, string> BuildNextDatedUids(string[] content, string npc, DateTime messageTime)
        {
            Dictionary<string, string> datedUids = new Dictionary<string, string>();

            foreach (string scriptLine in content)
            {
                if (CommandControl.IsCommand(scriptLine, CHAT.COMMAND_SYNTAX.SELECT) ||
                    CommandControl.IsCommand(scriptLine, CHAT.COMMAND_SYNTAX.SELECT_END))
                    break;

                string uid = Basic.GetUidFromLine(scriptLine).Trim();

                if (!datedUids.ContainsKey(uid))
                {
                    datedUids.Add(uid, TimeZone.RealTime.ParseDateToString(messageTime));
                }
            }

            return datedUids;
        }

        /// <summary>
        /// Returns the text part of the chosen line with the username inserted; when no line
        /// qualifies, an empty string is parsed.
        /// </summary>
        public string DetermineFirstPreviewText(string section, bool usePresentScript)
        {
            string[] content = this.ReadScriptAtSection(section, usePresentScript);

            var scriptLine = this.FindLastTextBeforeSelect(content);

            var speakerAndText = Basic.ParseSpeakerAndText(scriptLine);

            return Basic.InsertUsername(speakerAndText[1]);
        }

        /// <summary>
        /// Collects the lines after the line whose uid equals selectUid, ignoring case, up to the
        /// next select or select-end line. Example: for lines x (select), L1, L2, y (select), L3
        /// with selectUid x, the result is L1 and L2, because line y resets the flag.
        /// </summary>
        public List<string> CollectCommandsAfterSelect(string section, string selectUid, bool usePresentScript)
        {
            string[] content = this.ReadScriptAtSection(section, usePresentScript);
            List<string> linesAfternote = new List<string>();

            bool nextLinesAreAfternoteLines = false;
            foreach (string scriptLine in content)
            {
                if (nextLinesAreAfternoteLines &&
                    !CommandControl.IsCommand(scriptLine, CHAT.COMMAND_SYNTAX.SELECT) &&
                    !CommandControl.IsCommand(scriptLine, CHAT.COMMAND_SYNTAX.SELECT_END))
                {
                    linesAfternote.Add(scriptLine);
                }
                else
                {
                    var uid = Basic.GetUidFromLine(scriptLine);

                    nextLinesAreAfternoteLines = uid.Equals(selectUid, StringComparison.OrdinalIgnoreCase);
                }
            }

            return linesAfternote;
        }

        /***********************************************************
        * Details
        ***********************************************************/
        private void AddToUidLines(string line, bool usePresentScript)
        {
            // The first line registered for a uid wins, and later lines with the same uid leave
            // the map unchanged.
            var uid = Basic.GetUidFromLine(line);

            if (usePresentScript)
            {
                if (!this.PresentUidLines.ContainsKey(uid))
                    this.PresentUidLines.Add(uid, line);
            }
            else
            {
                if (!this.AbsentUidLines.ContainsKey(uid))
                    this.AbsentUidLines.Add(uid, line);
            }
        }

        /// <summary>
        /// Searches the given section first for the line whose uid matches the message's latest
        /// viewable uid, ignoring case. Only when that fails does it fall back to the archive-wide
        /// uid maps. The last call rewrites the line through its ref argument before it is
        /// returned.
        /// </summary>
        private string ResolveLatestText(TextMessage textMessage, string[] content)
        {
            string scriptLine = null;
            var uid = string.Empty;

            if (textMessage.HasValidUids())
            {
                uid = textMessage.GetLatestViewableUid();

                foreach (string lineToPrint in content)
                {
                    var lineToPrintUid = Basic.GetUidFromLine(lineToPrint);

                    if (lineToPrintUid != null && uid.Equals(lineToPrintUid, StringComparison.OrdinalIgnoreCase))
                    {
                        scriptLine = lineToPrint;
                        break;
                    }
                }
            }

            if (string.IsNullOrEmpty(scriptLine))
            {
                scriptLine = this.FindContentFromUid(uid);
            }

            Basic.ExtractUidFromLine(ref scriptLine);

            return scriptLine;
        }

        /// <summary>
        /// The loop stops at the first option line, so the result is the last eligible line before
        /// it. Lines that count as PLUS commands never replace the candidate.
        /// </summary>
        private string FindLastTextBeforeSelect(string[] content)
        {
            string scriptLine = string.Empty;

            foreach (string line in content)
            {
                if (CommandControl.IsCommand(line, CHAT.COMMAND_SYNTAX.SELECT) || 
                    CommandControl.IsCommand(line, CHAT.COMMAND_SYNTAX.SELECT_END))
                {
                    break;
                }

                if (!CommandControl.IsCommand(line, CHAT.COMMAND_SYNTAX.PLUS, true))
                {
                    scriptLine = line;
                }
            }

            return scriptLine;
        }
    }
}
