/*
 * Runs a verbose regular expression over sample dialogue lines and formats each backslash command
 * match into a text line from its command, id, body, face and position captures. Regex.Replace
 * serves only to visit every match, and its returned string is not kept.
 */
using UnityEngine;
using System.Text.RegularExpressions;
using Mystic.Config.Constants;

namespace Mystic.Test
{
    public class RegexParser: MonoBehaviour
    {
        string[] _testStrings = new string[]
        {
            "리카; 사후세계를 믿어? \\std\\rika01\\0\\3\\r \\fh",
            "I love it when there is more snow. \\dis\\ri03 \\fh",
            "\\voicep\\bob3 \\fh",
            "Everybody in the world is awesome. \\dis\\ri03\\ri04 \\fh",
            "Pink giraffes are the best friends! \\exp\\rike50\\3\\5",
            "How would that make purple orangutans feel? \\dis\\seven02 \\std\\seven01\\0\\0\\m",
            string.Empty
        };

        /// <summary>
        /// The unnamed groups std, dis and exp are numbered 1 to 3, so the conditionals choose the
        /// arguments for each command. The space sits in a character class because
        /// IgnorePatternWhitespace drops plain spaces. Example: " \std\rika01\0\3\r" gives std,
        /// rika01, 0, 3 and r.
        /// </summary>
        Regex regex = new Regex(@"
			[ ]								# Ensure Leading Space
			\\(?<command>(std)|(dis)|voicep|(exp))	# Command
			\\(?<id>\w+)							# Id
			(?(1)									# when command is 'std'
				\\(?<body>\d+)					# Body Index
				\\(?<face>\d+)					# Face Index
				\\(?<position>l|r|m)				# Position
			)
			(?(2)									# when command is 'dis'
				\\(?<id>\w+)							# Optional Second Id
			)?
			(?(3)									# when command is 'exp'
				\\(?<body>\d+)					# Body Index
				\\(?<face>\d+)					# Face Index
			)
		", RegexOptions.IgnorePatternWhitespace);

        private void Start()
        {
            for (int i = 0; i < _testStrings.Length; i++)
                regex.Replace(_testStrings[i], match =>
                {
                    string log = string.Empty;

                    log = LogGroup(log, "Command", match.Groups["command"]);
                    log = LogGroup(log, "Id", match.Groups["id"]);
                    log = LogGroup(log, "Body", match.Groups["body"]);
                    log = LogGroup(log, "Face", match.Groups["face"]);
                    log = LogGroup(log, "Position", match.Groups["position"]);

                    return string.Empty;
                });
        }

        /// <summary>
        /// Appends one group's captures as "Name: a, b", separated from earlier text by "; ", and a
        /// group with no captures adds nothing. Example: the dis line with ri03 and ri04 gives "Id:
        /// ri03, ri04".
        /// </summary>
        private string LogGroup(string log, string name, Group group)
        {
            for (int j = 0; j < group.Captures.Count; j++)
            {
                if (j <= 0)
                {
                    if (log.Length > 0)
                        log += "; ";

                    log += $"{name}: ";
                }
                else
                {
                    log += ", ";
                }

                log += group.Captures[j];
            }

            return log;
        }
    }
}
