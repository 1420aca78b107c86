/*
 * Splits a phone archive file into named sections: each comment line names a section, and the
 * trimmed lines that follow are added to that section's list until the next comment. Sections is
 * cleared on every call, lines before the first comment are dropped, and a name that appears again
 * later keeps adding to its existing list.
 */
using System;
using System.IO;
using System.Collections.Generic;

using Mystic.Config;
using Mystic.Cloud;
using Mystic.ChatroomList;
using Mystic.Archive;
using Mystic.TimeZone;

namespace Mystic.Phone.Archive {
public class Manager : BaseManager {

    public Manager() {
            this.BasePath   = Constants.PHONE.PATH;
            this.Sections   = new Dictionary<string, List<string>>();
        }


    public override void ParseScriptSections(Mystic.Archive.Script archiveScript) {}

    public void ParseScriptSections(string archiveFileName) {
            TextReader reader = this.ResolveReader(archiveFileName, false);
            Sections.Clear();

            string currentKey  = null;
            string line;

            while((line = reader.ReadLine()) != null) {
                string trimLine    = line.Trim();

                if(Mystic.Archive.CommandControl.IsComment(trimLine)) {
                    // The key is the comment line without its first two characters.
                    string key         = trimLine.Substring(2);

                    if(currentKey == null || !currentKey.Equals(key)) {
                        currentKey     = key;

                        if (!Sections.ContainsKey(currentKey))
                            Sections[currentKey] = new List<string>();
                    }
                } else {
                    if(currentKey != null)
                        Sections[currentKey].Add(trimLine);
                }
            }

            reader.Dispose();
        }
}
}
