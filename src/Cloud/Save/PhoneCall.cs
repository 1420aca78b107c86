/*
 * Holds one phone call record: the script and section it comes from, its time as a string, its
 * direction, its participant and the options chosen in it. Missed is computed from a stored flag
 * and the direction. The option list is created on first access, so a record with no options set
 * still returns a usable list. MakeMissedFor builds an incoming missed call, DeepCopy gives an
 * independent copy, and GetLifeTimeId keys the call by the current player and the script.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Mystic.Config;
using Mystic.TimeZone;
using Amazon.DynamoDBv2.DataModel;

namespace Mystic.Cloud.Save
{
    [Serializable]
    public class PhoneCall
    {
        public string Script {
            get;
            set;
        }
        public string Section {
            get;
            set;
        }

        public string DateTime {
            get;
            set;
        }
        /// <summary>
        /// Defaults to true, so an incoming call counts as missed until Missed is set to false.
        /// </summary>
        public bool _missed = true;
        public bool Missed {
            // Only incoming calls can be missed. For any other direction the getter returns false
            // whatever was stored, though the setter still records the value.
            get { return Direction == CallDirection.Incoming && _missed; }
            set { _missed = value; }
        }
        public List<string> _selects;
        public List<string> Selects {
            get {
                // Creating the list on first read means Selects never returns null, even after it
                // has been set to null.
                if (_selects == null)
                {
                    _selects = new List<string>();
                }
                return _selects;
            }
            set { _selects = value; } 
        }

        public CallDirection Direction {
            get;
            set;
        }
        public string Participant {
            get;
            set;
        }

        public override string ToString()
        {
            // Selects is formatted with List's own ToString, which prints the type name rather
            // than the chosen options.
            return string.Format("[PhoneCall: Script={0}, Section={1}, DateTime={2},Missed={3}, Selects={4}, Direction={5}, Participant={6}]", Script, Section, DateTime, Missed, Selects, Direction, Participant);
        }

        public PhoneCall DeepCopy()
        {
            // MemberwiseClone copies fields shallowly, so the Selects list is copied separately to
            // keep the copy's options independent of the original's.
            var copy = (PhoneCall)this.MemberwiseClone();
            copy._selects = _selects == null ? null : new List<string>(_selects);
            return copy;
        }

        public string GetLifeTimeId()
        {
            // Example: user ID "u1" and Script "s2" give "u1_s2".
            return Manager.Player.User.ID + "_" + this.Script;
        }

        /// <summary>
        /// Selects에 옵션을 추가합니다.
        /// </summary>
        /// <param name="option">Option.</param>
        public void AddSelectOption(string option)
        {
            // Going through Selects creates the list if needed, and the Contains check keeps each
            // option in the list at most once.
            if (!Selects.Contains(option))
            {
                Selects.Add(option);
            }
        }

        /// <summary>
        /// Makes the new call missed state for .
        /// Missed sets true  
        /// </summary>
        /// <returns>The new call missed state for.</returns>
        /// <param name="script">Script.</param>
        /// <param name="section">Section.</param>
        /// <param name="participant">Participant.</param>
        /// <param name="callTime">Call time.</param>
        public static PhoneCall MakeMissedFor(string script,
                                              string section,
                                              string participant,
                                              System.DateTime callTime)
        {

            var phoneCall = new PhoneCall();
            phoneCall.Script = script;
            phoneCall.Section = section;
            phoneCall.Participant = participant;
            // Missed reads true only because Direction is set to Incoming below. The order of
            // these two assignments does not matter, since the getter recomputes Missed on each
            // read.
            phoneCall.Missed = true;
            phoneCall.DateTime = TimeZone.RealTime.ParseDateToString(callTime);
            phoneCall.Direction = CallDirection.Incoming;
            phoneCall.Selects = new List<string>();
            return phoneCall;

        }

    }
}
