/*
 * Maps two per-user progress records to DynamoDB tables, each keyed by the string SID and holding
 * sets of strings. Each class can overwrite its own properties from a raw attribute map (the
 * low-level DynamoDB model) through SyncWithRemoteDocument. It can also build a separate instance
 * from such a map through InitFromRemoteDocument. LifeTimeChat documents come from MakeFor, which
 * sets SID to the user ID and script name joined by an underscore, then fills Participation and
 * Absent with one '0' per day. GetScriptName reads the script name back out of SID.
 */
using System;
using System.Collections.Generic;
using Amazon.DynamoDBv2.DataModel;
using Amazon.DynamoDBv2.Model;

namespace Mystic.Cloud.Save
{

    /// <summary>
    /// This document represents the lifetime story progress of an user.
    /// </summary>
	[DynamoDBTable("LifeTimePhone")]
	public class LifeTimePhone
	{
        [DynamoDBHashKey]
        public string 		    SID { get; set; }
        [DynamoDBProperty]
        public string 		    CreatedBy { get; set; }
        [DynamoDBProperty]
        public HashSet<string> 	Selects { get; set; } = new HashSet<string>();
        [DynamoDBProperty]
        public HashSet<string>  Sections { get; set; } = new HashSet<string>();


        /// <summary>
        /// MemberwiseClone shares the string properties, which is harmless because strings are
        /// immutable. Both sets are rebuilt, so adding to or removing from the copy's Selects or
        /// Sections leaves this instance's sets unchanged.
        /// </summary>
        public LifeTimePhone DeepCopy()
        {
            LifeTimePhone deepCopy = (LifeTimePhone) this.MemberwiseClone();
            deepCopy.Selects = new HashSet<string>(this.Selects);
            deepCopy.Sections = new HashSet<string>(this.Sections);
            return deepCopy;
        }


        /// <summary>
        /// Overwrites only the properties whose keys appear in the map, leaves the rest as they
        /// were and ignores unknown keys. A string attribute with no S value becomes an empty
        /// string, and a set attribute with no SS value becomes an empty set, so none of these
        /// properties is set to null here.
        /// </summary>
        public void SyncWithRemoteDocument(Dictionary<string, AttributeValue> attributeList)
        {
            foreach (KeyValuePair<string, AttributeValue> pair in attributeList)
            {
                // Grab damn variables
                string key = pair.Key;
                AttributeValue val = pair.Value;

                if (key == "SID")
                    this.SID = val.S ?? string.Empty;

                if (key == "CreatedBy")
                    this.CreatedBy = val.S ?? string.Empty;

                if (key == "Sections")
                {
                    List<string> sections = val.SS ?? new List<string>();
                    this.Sections = new HashSet<string>(sections);
                }

                if (key == "Selects")
                {
                    List<string> selects = val.SS ?? new List<string>();
                    this.Selects = new HashSet<string>(selects);
                }
            }
        }
        /// <summary>
        /// Leaves this instance untouched and returns a newly filled LifeTimePhone. Keys missing
        /// from the map keep the new object's defaults, so SID and CreatedBy stay null while
        /// Selects and Sections stay empty sets.
        /// </summary>
        public LifeTimePhone InitFromRemoteDocument(Dictionary<string, AttributeValue> attributeList)
        {
            var document = new LifeTimePhone();

            foreach (KeyValuePair<string, AttributeValue> pair in attributeList)
            {
                // Grab damn variables
                string key = pair.Key;
                AttributeValue val = pair.Value;

                if (key == "SID")
                    document.SID = val.S ?? string.Empty;

                if (key == "CreatedBy")
                    document.CreatedBy = val.S ?? string.Empty;

                
                if (key == "Sections")
                {
                    List<string> sections = val.SS ?? new List<string>();
                    document.Sections = new HashSet<string>(sections);
                }

                if (key == "Selects")
                {
                    List<string> selects = val.SS ?? new List<string>();
                    document.Selects = new HashSet<string>(selects);
                }
            }

            return document;
        }
	}

    /// <summary>
    /// This document represents the Chat progress of a user
    /// </summary>
    [DynamoDBTable("LifeTimeChat")]
	public class LifeTimeChat
	{
        // This is supposed to be per Chat basis but we are reusing the DB design to save cost.
        // So here, each entry is Chat on a specific day (e.g. 0521, 0625, etc.)
        [DynamoDBHashKey]
        public string 		    SID { get; set; }
        [DynamoDBProperty]
        public string 		    CreatedBy { get; set; }
        /// <summary>
        /// Starts as an empty set, so a freshly constructed LifeTimeChat already has a usable
        /// Selects before anything assigns it.
        /// </summary>
        private HashSet<string> _selects = new HashSet<string>();
        [DynamoDBProperty]
        public HashSet<string> 	Selects { get { return _selects; } set { _selects = value; } }

        // Tracks days of the event and which is present or not.
        // For instance, Absent = 111000001000, Participation = 000111110111
        [DynamoDBProperty]
        public string 		    Participation { get; set; }
        [DynamoDBProperty]
        public string 		    Absent { get; set; }


        /// <summary>
        /// Joins the two parts with an underscore, which GetScriptName later splits on. For
        /// example, user "u1" and script "0521" give SID "u1_0521" and CreatedBy "u1".
        /// </summary>
        public void SetId(string userId, string scriptName)
        {
            this.SID = userId + "_" + scriptName;
            this.CreatedBy = userId; // Duplication of data is required. Don't change this to reference variable. (so far at least not necessary to do so)
        }

        /// <summary>
        /// Raises dayCount to at least 11, then appends that many '0' characters to both
        /// Participation and Absent, one per day. On a new document both start null, and C#
        /// concatenation treats null as empty, so dayCount 0 yields eleven zeros each and dayCount
        /// 15 yields fifteen. Calling it again appends to the existing strings rather than
        /// replacing them.
        /// </summary>
        public void InitializeParticipation(int dayCount)
        {
            if (dayCount < 11)
                dayCount = 11;
            
            for (int i=0; i<dayCount; i++)
            {
                this.Participation += "0"; this.Absent += "0";
            }
        }

        /// <summary>
        /// Returns the second piece of SID split on underscores, so "u1_0521" gives "0521". SID
        /// must be set and contain an underscore, or indexing the split result throws.
        /// </summary>
        public string GetScriptName()
        {
            string[] split = this.SID.Split('_');
            return split[1];
        }


        /// <summary>
        /// Both branches build the document the same way and differ only in the source of Selects.
        /// A given list is copied into a new set, so later changes to the caller's list do not
        /// reach the document; a null list gives an empty set. The default dayCount of 0 still
        /// yields eleven-day strings through InitializeParticipation.
        /// </summary>
        public static LifeTimeChat MakeFor(User user, string scriptName, List<string> selects = null, int dayCount = 0)
        {
            string userId = user.ID;
            if (selects != null)
            {
                var document = new LifeTimeChat
                {
                    Selects = new HashSet<string>(selects)
                };
                document.SetId(userId, scriptName);
                document.InitializeParticipation(dayCount);
                return document;
            }
            else {
                var document = new LifeTimeChat
                {
                    Selects = new HashSet<string>()
                };
                document.SetId(userId, scriptName);
                document.InitializeParticipation(dayCount);
                return document;
            }
        }






        /// <summary>
        /// Same key-by-key overwrite as LifeTimePhone, with Participation and Absent read as plain
        /// strings. Keys not in the map keep their current values.
        /// </summary>
        public void SyncWithRemoteDocument(Dictionary<string, AttributeValue> attributeList)
        {
            foreach (KeyValuePair<string, AttributeValue> pair in attributeList)
            {
                // Grab damn variables
                string key = pair.Key;
                AttributeValue val = pair.Value;

                if (key == "SID")
                    this.SID = val.S ?? string.Empty;

                if (key == "Absent")
                    this.Absent = val.S ?? string.Empty;

                if (key == "CreatedBy")
                    this.CreatedBy = val.S ?? string.Empty;

                if (key == "Participation")
                    this.Participation = val.S ?? string.Empty;

                if (key == "Selects")
                {
                    List<string> selects = val.SS ?? new List<string>();
                    this.Selects = new HashSet<string>(selects);
                }
            }
        }
        /// <summary>
        /// Builds and returns a separate LifeTimeChat and leaves this instance unchanged.
        /// Participation and Absent stay null on the result when their keys are absent, since
        /// otherwise only InitializeParticipation fills them.
        /// </summary>
        public LifeTimeChat InitFromRemoteDocument(Dictionary<string, AttributeValue> attributeList)
        {
            var document = new LifeTimeChat();

            foreach (KeyValuePair<string, AttributeValue> pair in attributeList)
            {
                // Grab damn variables
                string key = pair.Key;
                AttributeValue val = pair.Value;

                if (key == "SID")
                    document.SID = val.S ?? string.Empty;

                if (key == "Absent")
                    document.Absent = val.S ?? string.Empty;

                if (key == "CreatedBy")
                    document.CreatedBy = val.S ?? string.Empty;

                if (key == "Participation")
                    document.Participation = val.S ?? string.Empty;

                if (key == "Selects")
                {
                    List<string> selects = val.SS ?? new List<string>();
                    document.Selects = new HashSet<string>(selects);
                }
            }

            return document;
        }
	}
}
