/*
 * Gives static access to one lazily created email Parser, hosted on a "PartyEmailManager" game
 * object made on first use. ParseEmailFile fills the parser's responses from the email file for
 * the current language, and until it runs the lookups find nothing. The lookups then return either
 * an npc's root Response or the Response reached by walking that tree with a queue of good/bad
 * choices.
 */
using System.Collections.Generic;
using UnityEngine;

using Mystic.Cloud;
using Mystic.Cloud.Save;
using Mystic.Config;
using Mystic.Control;
using Mystic.Phone.Archive;
using Mystic.Localization;
using Mystic.ChatroomList;
using Mystic.PartyEmail.Statement;


namespace Mystic.PartyEmail {
public class Manager : MonoBehaviour {
    private Parser emailParser;

    private static Manager instance;
    private static GameObject holder;



    public Manager() {}


    public static void ParseEmailFile() {
            GetInstance();

            string filePath   = Constants.EMAIL_BOX.PATH + Locality.GetLanguage() + "/" + Constants.EMAIL_BOX.FILE;

            instance.emailParser.PrepResponses(filePath);
        }

    /// <summary>
    /// The answer queue is not used; the root Response is returned as it is.
    /// </summary>
    public static Response GetFirstResponseByNpc(string npcName, Queue<bool> answerQueue) {
            GetInstance();
            var responses       = instance.emailParser.Responses;

            if(responses != null)
                if(responses.ContainsKey(npcName))
                    return responses[npcName];

            return null;
        }


    public static Response GetMostRecentResponseByNpc(string npcName, Queue<bool> answerQueue) {
            GetInstance();
            var responses   = instance.emailParser.Responses;

            if(responses.ContainsKey(npcName)) {
                Response resp   = responses[npcName];

                // The walk can end on an Answer, and the as cast then gives null.
                return resp.GetNestedStatement(answerQueue) as Response;
            }

            return null;
        }






    private static Manager Instance {
            get {
                if(instance == null) {
                    holder      = new GameObject("PartyEmailManager");
                    instance    = holder.AddComponent<Manager>();
                    instance.emailParser     = new Parser();
                }

                return instance;
            }
        }

    private static Manager GetInstance() {
            return Instance;
        }
	}
}// namespace
