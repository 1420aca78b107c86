/*
 * Reads the email script from a Resources text asset, line by line, into one Response tree per
 * guest. A command line whose marker-stripped text is a positive integer starts a new guest, and
 * every other line is passed to the most recently started guest's Response. Lines before the first
 * such header are ignored, and a missing asset leaves Responses unchanged.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;

using Mystic.Config;
using Mystic.PartyEmail.Statement;


namespace Mystic.PartyEmail {
public class Parser {
    public Dictionary<string, Response> Responses { get; set; }


    public Parser() {
            Responses           = new Dictionary<string, Response>();
        }

    public void PrepResponses(string filePath) {
            string guestName       = null;
            TextAsset txtAsset     = Resources.Load<TextAsset>(filePath);

            if(txtAsset == null)
                return;

            StringReader reader    = new StringReader(txtAsset.text);

            string line;

            while((line = reader.ReadLine()) != null) {
                int identifier         = ParseId(line);

                if(identifier > 0) {
                    guestName          = GetEmailNameFromId(identifier);
                    // A repeated guest ID replaces that guest's earlier tree.
                    Responses[guestName] = new Response(line, guestName);
                } else
                    if(guestName != null)
                        Responses[guestName].PropagateCommand(line);
            }

        }

    private int ParseId(string text) {
            int value = -1;

            if(text.Length > 0)
                if(text[0] == Constants.CHAT.COMMAND_SYNTAX.START) {
                    // attempt to parse extracted value
                    if(Int32.TryParse(Formatter.RemoveBrackets(text), out value))
                        return value;
                }

            return -1;
        }

    private string GetEmailNameFromId(int identifier) {
            Dictionary<int, string> map   = Constants.GUEST.ID_NAME_MAP;

            // IDs in the file are one higher than the map's keys; for example, header 3 looks up
            // key 2.
            --identifier;


            if(map.ContainsKey(identifier))
                return map[identifier];

            return null;
        }
}
}
