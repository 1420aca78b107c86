/*
 * Static string helpers that take apart chat script lines. They split the speaker from the text,
 * substitute the player name and read a leading unique id. They also run bracket and
 * case-insensitive pattern checks, and strip inline stage commands out of a line while collecting
 * their fields. Parsing is purely textual; the only outside calls are to the syntax constants and
 * the cloud manager for the player name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

using Mystic.Config;

using UnityEngine;

namespace Mystic.Chat.Command.Fiddler
{
    public class Basic
    {
        /// <summary>
        /// Matches backslash-led inline commands whose later parts depend on the command word. The
        /// conditionals (?(1)) to (?(6)) test the unnamed groups around std, dis, exp, swap, move
        /// and slideout, so std requires id, body, face and position, while voicep and sb take only
        /// an id. Repeated id groups stack captures, which ParseInlineInfo reads as id0 and id1.
        /// </summary>
        static Regex regex = new Regex(@"
			\\(?<command>(std)|(dis)|voicep|(exp)|sb|(swap)|(move)|(slideout))		# Command
			\\(?<id>\w+)									# Id
			(?(1)									# when command is 'std'
				\\(?<body>\d+)									# Body Index
				\\(?<face>\d+)									# Face Index
				\\(?<position>l|r|m2|m)								# Position
			)
			(?(2)									# when command is 'dis'
				\\(?<id>\w+)								# Optional Second Id
			)?
			(?(3)									# when command is 'exp'
				\\(?<body>\d+)									# Body Index
				\\(?<face>\d+)									# Face Index
			)
			(?(4)									# when command is 'swap'
				\\(?<id>\w+)									# Second Id
				\\(?<body>\d+)									# Body Index
				\\(?<face>\d+)									# Face Index
			)
			(?(5)									# when command is 'move'
				\\(?<position>l|r|m2|m)								# Position
			)
			(?(6)									# when command is 'slideout'
				\\(?<position>l|r)								# Position
			)
		", RegexOptions.IgnorePatternWhitespace);

        /// <summary>
        /// Splits at the first delimiter: the speaker is everything before it and the text
        /// everything after, both trimmed. Without a delimiter both entries stay empty, so callers
        /// always get a two-element array.
        /// </summary>
        public static string[] ParseSpeakerAndText(string content)
        {
            int delimeterIndex = content.IndexOf(Constants.CHAT.COMMAND_SYNTAX.DELIMITER);
            string speaker = string.Empty;
            string text = string.Empty;
            if (content.Length > 0 && delimeterIndex != -1)
            {
                speaker = content.Substring(0, delimeterIndex).Trim();
                text = content.Substring(delimeterIndex + 1).Trim();
            }

            return new string[] { speaker, text };
        }

        public static string InsertUsername(string text)
        {
            // Only text containing the literal {0} placeholder triggers a player-name lookup, and
            // every occurrence is replaced.
            if (text.Contains("{0}"))
            {
                string username = Cloud.Manager.GetPlayerName();
                return text.Replace("{0}", username);
            }

            return text;
        }

        /// <summary>
        /// Split yields at least one element, so the result is the trimmed text before the first
        /// id-end character, or the whole trimmed line when that character is absent.
        /// </summary>
        public static string GetUidFromLine(string line)
        {
            string[] sections = line.Split(new char[] { Constants.CHAT.COMMAND_SYNTAX.ID_END });
            string uid = null;

            if (sections.Length > 0)
            {
                uid = sections[0].Trim();
            }

            return uid;
        }

        /// <summary>
        /// Cuts the id and the first colon off the referenced line; for example "a1:hello" returns
        /// "a1" and leaves "hello". With no colon the line is unchanged and the id is empty. The id
        /// is not trimmed.
        /// </summary>
        public static string ExtractUidFromLine(ref string line)
        {
            int index = line.IndexOf(':');
            string uid = string.Empty;

            if (index != -1)
            {
                uid = line.Substring(0, index);
                line = line.Substring(index + 1);
            }

            return uid;
        }

        public static bool IsContainedInBrackets(string text)
        {
            string trimmedText = text.Trim();
            // True when the trimmed text starts with '(' and its first ')' is the last character,
            // so "(a)(b)" fails because its first ')' is not last.
            return trimmedText.IndexOf('(') == 0 && trimmedText.IndexOf(')') == (trimmedText.Length - 1);
        }

        public static string CompletelyRemoveContent(string text, string content)
        {
            // The content argument is a regex pattern, not a literal, so special characters in it
            // act as pattern syntax.
            return Regex.Replace(text, content, string.Empty, RegexOptions.IgnoreCase);
        }

        public static bool HasContent(string text, string content)
        {
            return Regex.IsMatch(text, content, RegexOptions.IgnoreCase);
        }

        public static List<Dictionary<string, string>> ParseInlineInfo(ref string text)
        {
            List<Dictionary<string, string>> commands = new List<Dictionary<string, string>>();

            if (text != null)
            {
                // Each match is replaced with an empty string, so the referenced text ends up with
                // the inline commands removed while their fields are appended in order of
                // appearance.
                text = regex.Replace(text, delegate(Match match)
                {
                    // Every key is present from the start so consumers can read any field without
                    // checking; fields the command lacks stay empty.
                    Dictionary<string, string> validMatches = new Dictionary<string, string>()
                    {
                        { "command", string.Empty },
                        { "body", string.Empty },
                        { "face", string.Empty },
                        { "position", string.Empty },
                        { "id0", string.Empty },
                        { "id1", string.Empty },
                    };

                    if (!string.IsNullOrEmpty(match.Groups["command"].Value))
                    {
                        validMatches["command"] = match.Groups["command"].Value;
                    }

                    if (!string.IsNullOrEmpty(match.Groups["body"].Value))
                    {
                        validMatches["body"] = match.Groups["body"].Value;
                    }

                    if (!string.IsNullOrEmpty(match.Groups["face"].Value))
                    {
                        validMatches["face"] = match.Groups["face"].Value;
                    }

                    if (!string.IsNullOrEmpty(match.Groups["position"].Value))
                    {
                        validMatches["position"] = match.Groups["position"].Value;
                    }

                    // iterate matches of only id
                    CaptureCollection idMatches = match.Groups["id"].Captures;
                    // Captures are numbered in order, so \swap\a\b\1\2 yields id0 a and id1 b.
                    for (int i = 0; i < idMatches.Count; i++)
                    {
                        string key = "id" + i;
                        validMatches[key] = idMatches[i].ToString();
                    }

                    commands.Add(validMatches);
                    return string.Empty;
                });
            }

            return commands;
        }
    }
}
