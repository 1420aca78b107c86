/*
 * Converts the chat script's own emphasis markup into Unity rich-text tags. Bold and large markers
 * are swapped using regex patterns from the constants. Generic short tags become either
 * alternating open and close tags or a single opening tag for whole-line styling. A placeholder
 * size opener can later be filled with a concrete size.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;

using Mystic.Config;

namespace Mystic.Chat.Command.Fiddler
{
    public class RichText
    {
        public static string ReplaceBoldTags(string text)
        {
            // Rich Text doesn't exactly have the same syntax, convert to match
            string result = text;
            // Opening and closing markers are replaced independently, so an unmatched marker still
            // becomes a lone rich-text tag.
            result = Regex.Replace(result, Constants.CHAT.COMMAND_SYNTAX.REGEX.BOLD_OPEN, Constants.RICH_TEXT_TAG.BOLD_OPEN, RegexOptions.IgnoreCase);
            result = Regex.Replace(result, Constants.CHAT.COMMAND_SYNTAX.REGEX.BOLD_CLOSE, Constants.RICH_TEXT_TAG.BOLD_CLOSE, RegexOptions.IgnoreCase);
            return result;
        }

        public static string ReplaceLargeTags(string text, string largeOpenTag)
        {
            // Rich Text doesn't exactly have the same syntax, convert to match
            string result = text;
            result = Regex.Replace(result, Constants.CHAT.COMMAND_SYNTAX.REGEX.LARGE_OPEN, largeOpenTag, RegexOptions.IgnoreCase);
            result = Regex.Replace(result, Constants.CHAT.COMMAND_SYNTAX.REGEX.LARGE_CLOSE, Constants.RICH_TEXT_TAG.SIZE_CLOSE, RegexOptions.IgnoreCase);
            return result;
        }

        /// <summary>
        /// True only when the tag occurs at least twice.
        /// </summary>
        public static bool HasOpeningAndClosingTags(string text, string tag)
        {
            int firstIndex = text.IndexOf(tag);
            int lastIndex = text.LastIndexOf(tag);
            return firstIndex != -1 && lastIndex != -1 && lastIndex > firstIndex;
        }

        public static bool HasFullLineTag(string text, string tag)
        {
            // Eliminates copy and paste, whereas there is an erron ////Tag
            string trimmedText = text.TrimEnd();
            // The first search runs on the untrimmed text and the last on the end-trimmed copy.
            // The two indexes agree only when the tag occurs exactly once; a doubled tag gives
            // different indexes and returns false.
            int firstIndex = text.IndexOf(tag, StringComparison.OrdinalIgnoreCase);
            int lastIndex = trimmedText.LastIndexOf(tag, StringComparison.OrdinalIgnoreCase);
            return firstIndex != -1 && lastIndex != -1 && firstIndex == lastIndex;
        }

        public static string ReplaceFullLineTag(string text, string shortTag, string richTagOpen)
        {
            // Every case-insensitive occurrence of the short tag is removed as a regex pattern,
            // then one rich opening tag is prefixed; no closing tag is added.
            string result = Basic.CompletelyRemoveContent(text, shortTag);
            result = richTagOpen + result;
            return result;
        }

        public static string ReplaceOpenCloseTags(string text, string shortTag, string richTagOpen, string richTagClose)
        {
            string result = string.Empty;
            bool isBuildingTags = false;
            // Only the all-lower and all-upper forms split the text, and RemoveEmptyEntries
            // discards the empty pieces between adjacent tags.
            List<string> splittedText = new List<string>(text.Split(new string[] { shortTag.ToLower(), shortTag.ToUpper() }, StringSplitOptions.RemoveEmptyEntries));
            // A leading tag leaves no empty piece after the split, so an empty item is inserted
            // first to keep the open tag at the start; this check uses the tag exactly as given.
            if (text.IndexOf(shortTag) == 0)
            {
                List<string> temp = new List<string>(new string[] { string.Empty });
                temp.AddRange(splittedText);
                splittedText = temp;
            }
            // Likewise a trailing tag would be lost; the empty item restores it at the end.
            if (text.Length > shortTag.Length && (text.EndsWith(shortTag.ToLower(), StringComparison.Ordinal) || text.EndsWith(shortTag.ToUpper(), StringComparison.Ordinal)))
            {
                splittedText.Add(string.Empty);
            }

            int itemsCount = splittedText.Count;
            // Boundaries between items alternate between open and close, and the last item gets no
            // tag; for example "a*b*c" with * as the tag becomes a + open + b + close + c.
            for (int i = 0; i < itemsCount; i++)
            {
                string item = splittedText[i];
                if (i < itemsCount - 1)
                {
                    if (isBuildingTags)
                    {
                        result += item + richTagClose;
                        isBuildingTags = false;
                    }
                    else
                    {
                        result += item + richTagOpen;
                        isBuildingTags = true;
                    }
                }
                else
                {
                    result += item;
                }
            }

            return result;
        }

        public static string FormatWithSize(string text, float largeSize = 0f)
        {
            string result = text;

            if (text.Contains(Constants.RICH_TEXT_TAG.SIZE_TEMP_OPEN))
            {
                // Invariant culture keeps the decimal separator a dot whatever the device locale.
                string formattedSizeTag = string.Format(CultureInfo.InvariantCulture, Constants.RICH_TEXT_TAG.SIZE_OPEN, largeSize);
                result = result.Replace(Constants.RICH_TEXT_TAG.SIZE_TEMP_OPEN, formattedSizeTag);
            }

            return result;
        }
    }
}
