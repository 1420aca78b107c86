/*
 * Shows the phone calls recorded for the selected extra day as a scrollable list, switchable
 * between an incoming and an outgoing view. The chatrooms field fixes the day's chatrooms that
 * carry a phone call. IncomingCallList and OutgoingCallList each turn the player's
 * LTCallHistories, or archive data in testing mode, into PhoneCall entries, keep those that match
 * a chatroom, and create one list item per distinct entry in historyChildren. Those items are
 * handed to the inherited children queue and ResizeScrollRect. Extra.ExtraPhoneSelectDirection
 * (false for incoming) picks the view in Start, and CleanScrollRect must run before any rebuild so
 * old items are destroyed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Mystic.CallHistory.Component;
using Mystic.Cloud;
using Mystic.Cloud.Save;
using Mystic.Config;
using Mystic.ChatroomList;
using Mystic.Control;
using Mystic.Localization;
using Mystic.Phone;
using Mystic.SpriteControl;
using Mystic.Threading;
using Mystic.Board;
using PhoneCall = Mystic.Cloud.Save.PhoneCall;

namespace Mystic.ExtraCallHistoryList
{
    using Extra = Mystic.Control.Extra;
    public class BoardManager : BaseScroll
    {

        public Image historyListItem;
        public Button incomingButton;
        public Button outgoingButton;

        /// <summary>
        /// This is evaluated once when the component is created, so SelectedDay must already be
        /// set. Both list builders treat chatrooms[0].ArchiveScript.Name plus "r" or "c" as the
        /// day's history identifiers.
        /// </summary>
        private List<Chatroom> chatrooms = ListResolver.GetExtraChatrooms(DayList.ListResolver.SelectedDay, false).Where(x => x.PhoneCall != null).ToList();
        /// <summary>
        /// Keys decide duplicates: ContainsKey guards each insert, so a call already present gets
        /// no second item.
        /// </summary>
        private Dictionary<PhoneCall, Image> historyChildren = new Dictionary<PhoneCall, Image>();
        private List<GameObject> historyItem = new List<GameObject>();
        /// <summary>
        /// Holds the lines of the localised call-title resource, each ';'-separated. LoadText fills
        /// it once in Awake, and ChangeIdToTile searches it.
        /// </summary>
        private List<string> phoneCallTitle = new List<string>();

        void Awake()
        {
            MainThread.backToPreviousSceneAction = () =>
            {
                BackToExtraMenu();
            };
            LoadText();
            // Records the content's starting height in the inherited initialOffset field before
            // any item is added.
            initialOffset = scrollContent.GetComponent<RectTransform>().rect.height;
        }

        /// <summary>
        /// Returns the third '_'-separated field of a section when there are more than two fields,
        /// otherwise the section's first character. For example, "x_y_z_w" gives "z" and "day"
        /// gives "d".
        /// </summary>
        private string GetParticipationName(string section)
        {
            string[] _sectionText = section.Split('_');
            if (_sectionText.Length > 2)
            {
                return _sectionText[2];
            }
            else
            {
                return _sectionText[0][0].ToString();
            }
        }

        public void BackToExtraMenu()
        {
            Manager.Player.LTCallHistories.Clear();
            Mystic.Control.Audio.StartSfx(Mystic.Config.Constants.AUDIO.SFX.DIGI_COWBELL);
            
            Mystic.Control.Level.LoadScene(Mystic.Config.Constants.LEVELS.EXTRA_DAY_LIST, true);
        }

        public void switchButton(string dir)
        {
            Mystic.Control.Audio.StartSfx(Mystic.Config.Constants.AUDIO.SFX.DIGI_BLIP_DROP);

            // CleanScrollRect flips ExtraPhoneSelectDirection and sets the buttons from the
            // flipped value, then the flag is overwritten from dir. The two agree when dir names
            // the view not currently shown, which the disabled button for the current view keeps
            // true. Example: while showing incoming (false), pressing outgoing flips the flag to
            // true and disables outgoingButton, then dir sets true again.
            CleanScrollRect();
            if (dir == "incoming")
            {
                Extra.ExtraPhoneSelectDirection = false;
            }
            else
            {
                Extra.ExtraPhoneSelectDirection = true;
            }
            if (!Extra.ExtraPhoneSelectDirection)
            {
                IncomingCallList();
            }
            else
            {
                OutgoingCallList();
            }
        }

        private void CleanScrollRect()
        {
            // Resets the inherited totalOffset along with the items it measured.
            totalOffset = 0;
            foreach (KeyValuePair<PhoneCall, Image> item in historyChildren)
            {
                // Destroys every item from the previous build. historyChildren is cleared
                // afterwards so the next build recreates items instead of skipping existing keys.
                Destroy(item.Value.gameObject);
            }
            historyChildren.Clear();

            // switchButton rewrites this flag from its argument right after the call; Start never
            // calls this method.
            Extra.ExtraPhoneSelectDirection = !Extra.ExtraPhoneSelectDirection;
            if (!Extra.ExtraPhoneSelectDirection)
            {
                incomingButton.interactable = false;
                outgoingButton.interactable = true;
            }
            else
            {
                incomingButton.interactable = true;
                outgoingButton.interactable = false;
            }
        }

        /// <summary>
        /// Collects sections from the day's "r" history as incoming calls and from its "c" history
        /// as outgoing calls, plus four fixed extra scripts. Only calls equal to a chatroom's
        /// PhoneCall on both Script and Section reach the list.
        /// </summary>
        public void IncomingCallList()
        {
            LifeTimePhone incomingCalls = new LifeTimePhone();
            List<PhoneCall> calls = new List<PhoneCall>();
            if (GamePlay.InTestingMode)
            {
                // Testing mode skips the histories and lists each chatroom's own section as an
                // incoming call under the script name + "r".
                for (int i = 0; i < chatrooms.Count; i++)
                {
                    PhoneCall phoneCall = new PhoneCall();
            
                    phoneCall.Script = chatrooms[i].ArchiveScript.Name + "r";
                    phoneCall.Section = chatrooms[i].PhoneCall.Section;
                    phoneCall.Participant = GetParticipationName(phoneCall.Section);
                    phoneCall.Direction = CallDirection.Incoming;
                    
                    calls.Add(phoneCall);
    
                }
            }
            else
            {
                // The identifier is the second '_' field of each SID. With no break, the last
                // history matching name + "r" wins; with no match, incomingCalls stays the
                // LifeTimePhone created above.
                foreach (LifeTimePhone incomingcall in Manager.Player.LTCallHistories)
                {
                    string _identifier = incomingcall.SID.Split('_')[1];
                    if (_identifier == chatrooms[0].ArchiveScript.Name + "r")
                    {
                        incomingCalls = incomingcall;
                    }
                }
                string[] _incomingSections = incomingCalls.Sections.ToArray();
    
                for (int i = 0; i < _incomingSections.Length; i++)
                {
                    PhoneCall phoneCall = new PhoneCall();
            
                    if (chatrooms.Count > 0)
                    {
                        phoneCall.Script = chatrooms[0].ArchiveScript.Name + "r";
                    }
                    phoneCall.Section = _incomingSections[i];
                    phoneCall.Participant = GetParticipationName(phoneCall.Section);
                    phoneCall.Direction = CallDirection.Incoming;
                    
                    calls.Add(phoneCall);
                }

                // Reset so that a missing "c" history does not reuse the "r" sections found above.
                incomingCalls = new LifeTimePhone();
                foreach (LifeTimePhone incomingcall in Manager.Player.LTCallHistories)
                {
                    string _identifier = incomingcall.SID.Split('_')[1];
                    if (_identifier == chatrooms[0].ArchiveScript.Name + "c")
                    {
                        incomingCalls = incomingcall;
                    }
                }
                string[] _outgoingSections = incomingCalls.Sections.ToArray();

                for (int i = 0; i < _outgoingSections.Length; i++)
                {
                    PhoneCall phoneCall = new PhoneCall();

                    phoneCall.Script = chatrooms[0].ArchiveScript.Name + "c";
                    phoneCall.Section = _outgoingSections[i];
                    phoneCall.Participant = GetParticipationName(phoneCall.Section);
                    // Calls from the "c" history are marked Outgoing even in this incoming view.
                    phoneCall.Direction = CallDirection.Outgoing;

                    calls.Add(phoneCall);
                }

                // Histories whose identifier contains one of these four fixed tokens add all their
                // sections as incoming calls, scripted under that identifier.
                foreach (LifeTimePhone incomingcall in Manager.Player.LTCallHistories)
                {
                    string _identifier = incomingcall.SID.Split('_')[1];
                    if (_identifier.Contains("jb1r") || _identifier.Contains("jb2r") || 
                        _identifier.Contains("sb1r") || _identifier.Contains("yb1r"))
                    {
                        incomingCalls = incomingcall;
                        
                        _incomingSections = incomingCalls.Sections.ToArray();
                        for (int i = 0; i < _incomingSections.Length; i++)
                        {
                            PhoneCall phoneCall = new PhoneCall();
                    
                            phoneCall.Script = incomingCalls.SID.Split('_')[1];
                            phoneCall.Section = _incomingSections[i];
                            phoneCall.Participant = GetParticipationName(phoneCall.Section);
                            phoneCall.Direction = CallDirection.Incoming;
                            
                            calls.Add(phoneCall);
                        }
                    }
                }
            }

            // Items are created in chatroom order. A history section that no chatroom of the day
            // uses produces no item.
            for (int i = 0; i < chatrooms.Count(); i++)
            {
                Chatroom chatroom = chatrooms[i];
                List<PhoneCall> filteredCalls = calls.Where(c => c.Script == chatroom.PhoneCall.Script && c.Section == chatroom.PhoneCall.Section).ToList();
                foreach (PhoneCall phoneCall in filteredCalls)
                {
                    if (!historyChildren.ContainsKey(phoneCall))
                    {
                        historyChildren[phoneCall] = CreateHistoryListItem(phoneCall, chatroom.PhoneCall);
                    }
                }
            }
            // Every collected item is parented under scrollContent, keeping its local position,
            // rotation and scale. It is then queued in the inherited children queue before
            // ResizeScrollRect lays out the content.
            List<PhoneCall> all = historyChildren.Keys.ToList();
            foreach (var item in all)
            {
                var child = historyChildren[item];
                child.transform.SetParent(scrollContent.transform, false);
                this.children.Enqueue(child.gameObject);
            }

            ResizeScrollRect();
        }

        /// <summary>
        /// Lists sections from the day's "c" history that appear in LATE_SECTIONS, sections from
        /// its "r" history that are late but not normal, and every section of the two fixed scripts
        /// below.
        /// </summary>
        public void OutgoingCallList()
        {
            LifeTimePhone outgoingCalls = new LifeTimePhone();
            List<PhoneCall> calls = new List<PhoneCall>();
            if (GamePlay.InTestingMode)
            {
                // Testing mode lists every late section for the day's script as a made call.
                Dictionary<string, List<string>> _lateSections = Config.Archives.PHONE.LATE_SECTIONS;
                // The key match here is by Contains, but by equality in the non-testing branch.
                // Only the first matching key is used because of the break.
                foreach (var item in _lateSections)
                {
                    if (item.Key.Contains(chatrooms[0].ArchiveScript.Name))
                    {
                        for (int i = 0; i < item.Value.Count; i++)
                        {
                            PhoneCall phoneCall = new PhoneCall();
            
                            if (chatrooms.Count > 0)
                            {
                                phoneCall.Script = chatrooms[0].ArchiveScript.Name + "c";
                            }
                            phoneCall.Section = item.Value[i];
                            phoneCall.Participant = GetParticipationName(phoneCall.Section);
                            phoneCall.Direction = CallDirection.Outgoing;
                            calls.Add(phoneCall);
                        }
                        break;
                    }
                }
            }
            else
            {
                Dictionary<string, List<string>> _lateSections = Config.Archives.PHONE.LATE_SECTIONS;
                List<string> _lateSection = new List<string>();

                Dictionary<string, List<string>> _normalSections = Config.Archives.PHONE.NORMAL_SECTIONS;
                List<string> _normalSection = new List<string>();

                // Both lookups keep the empty lists created above when no key equals the script
                // name. An empty late list filters out every "c" and "r" section below.
                foreach (var item in _lateSections)
                {
                    if(item.Key == chatrooms[0].ArchiveScript.Name)
                    {
                        _lateSection = item.Value;
                        break;
                    }
                }

                foreach (var item in _normalSections)
                {
                    if(item.Key == chatrooms[0].ArchiveScript.Name)
                    {
                        _normalSection = item.Value;
                        break;
                    }
                }

                // The last matching "c" history wins, and sections outside the script's
                // LATE_SECTIONS entry are dropped.
                foreach (LifeTimePhone outgoingcall in Manager.Player.LTCallHistories)
                {
                    string _identifier = outgoingcall.SID.Split('_')[1];
                    if (_identifier == chatrooms[0].ArchiveScript.Name + "c")
                    {
                        outgoingCalls = outgoingcall;
                    }
                }
                string[] _outgoingSections = outgoingCalls.Sections.ToArray();
                for (int i = 0; i < _outgoingSections.Length; i++)
                {
                    PhoneCall phoneCall = new PhoneCall();
            
                    phoneCall.Script = chatrooms[0].ArchiveScript.Name + "c";
                    phoneCall.Section = _outgoingSections[i];
                    phoneCall.Participant = GetParticipationName(phoneCall.Section);
                    phoneCall.Direction = CallDirection.Outgoing;
                    if (_lateSection.Contains(phoneCall.Section))
                    {
                        calls.Add(phoneCall);
                    }
                }

                // Only the first "r" history is read, because of the break. A section also listed
                // in NORMAL_SECTIONS for the script is skipped even when it is late.
                foreach (LifeTimePhone outgoingcall in Manager.Player.LTCallHistories)
                {
                    string _identifier = outgoingcall.SID.Split('_')[1];
                    if (_identifier == chatrooms[0].ArchiveScript.Name + "r")
                    {
                        outgoingCalls = outgoingcall;
                        
                        _outgoingSections = outgoingCalls.Sections.ToArray();
                        for (int i = 0; i < _outgoingSections.Length; i++)
                        {
                            PhoneCall phoneCall = new PhoneCall();
                    
                            phoneCall.Script = chatrooms[0].ArchiveScript.Name + "r";
                            phoneCall.Section = _outgoingSections[i];
                            phoneCall.Participant = GetParticipationName(phoneCall.Section);
                            phoneCall.Direction = CallDirection.Outgoing;
                            if (_lateSection.Contains(phoneCall.Section) && !_normalSection.Contains(phoneCall.Section) && !calls.Contains(phoneCall))
                            {
                                calls.Add(phoneCall);
                            }
                        }
                        break;
                    }
                }

                // Histories whose identifier contains either fixed token contribute all their
                // sections under that identifier, without the late or normal filtering.
                foreach (LifeTimePhone outgoingcall in Manager.Player.LTCallHistories)
                {
                    string _identifier = outgoingcall.SID.Split('_')[1];
                    if (_identifier.Contains("gb2c") || _identifier.Contains("yb1c"))
                    {
                        outgoingCalls = outgoingcall;
                        
                        _outgoingSections = outgoingCalls.Sections.ToArray();
                        for (int i = 0; i < _outgoingSections.Length; i++)
                        {
                            PhoneCall phoneCall = new PhoneCall();
                    
                            phoneCall.Script = outgoingCalls.SID.Split('_')[1];
                            phoneCall.Section = _outgoingSections[i];
                            phoneCall.Participant = GetParticipationName(phoneCall.Section);
                            phoneCall.Direction = CallDirection.Outgoing;
                            calls.Add(phoneCall);
                        }
                    }
                }
            }
            
            // Unlike the incoming view, this filter matches on script alone, either the chatroom
            // call's Script or its LateScript, so every section of a matching script gets an item.
            for (int i = 0; i < chatrooms.Count(); i++)
            {
                Chatroom chatroom = chatrooms[i];
                List<PhoneCall> filteredCalls = calls.Where(c => c.Script == chatroom.PhoneCall.Script || c.Script == chatroom.PhoneCall.LateScript).ToList();
                foreach (PhoneCall phoneCall in filteredCalls)
                {
                    if (!historyChildren.ContainsKey(phoneCall))
                    {
                        historyChildren[phoneCall] = CreateHistoryListItem(phoneCall, chatroom.PhoneCall);
                    }
                }
            }
            List<PhoneCall> all = historyChildren.Keys.ToList();
            foreach (var item in all)
            {
                var child = historyChildren[item];
                child.transform.SetParent(scrollContent.transform, false);
                // The created objects are also recorded in historyItem, which only this outgoing
                // build fills.
                historyItem.Add(child.gameObject);
                this.children.Enqueue(child.gameObject);
            }
            ResizeScrollRect();
        }

        /// <summary>
        /// Gives the row height for the inherited layout code: a LayoutElement's minHeight when
        /// present, otherwise the RectTransform height, plus the VerticalLayoutGroup spacing. For
        /// example, minHeight 120 with spacing 10 gives 130.
        /// </summary>
        protected override float GetChildHeight(GameObject child)
        {
            var element = child.GetComponent<LayoutElement>();
            var height = 0f;
            if (element != null)
                height = element.minHeight;
            else
                height = child.GetComponent<RectTransform>().rect.height;
            return height + scrollContent.GetComponent<VerticalLayoutGroup>().spacing;
        }

        /// <summary>
        /// Clones the historyListItem prefab and fills its ExtraHistoryListItem through chained
        /// setters: sprite and translated name from Participant, then status images, the title from
        /// ChangeIdToTile, and replay state. The caller parents the clone.
        /// </summary>
        private Image CreateHistoryListItem(PhoneCall cloudPhoneCall, IncomingCall incomingCall = null)
        {
            Image historyItem = Instantiate(historyListItem);

            var incomingListItem = historyItem.GetComponent<ExtraHistoryListItem>();
            incomingListItem.SetCharacterImageSprite(General.ResolveNpcSprite(cloudPhoneCall.Participant))
                .SetCharacterNameText(Translation.Get("name." + cloudPhoneCall.Participant))
                .SetStatusImages(cloudPhoneCall)
                .SetCallNameText(ChangeIdToTile(cloudPhoneCall))
                .SetReplayButtonInteractibility(cloudPhoneCall);
            
            return historyItem;
        }

        /// <summary>
        /// Korean takes column 2 of a matching title line and appends callNameWord to the fallback
        /// title. Other languages take column 3 and append nothing.
        /// </summary>
        private string ChangeIdToTile(PhoneCall phoneCall)
        {
            int index;
            string callNameWord = "의 전화";
            if (Locality.GetLanguage() == Constants.LOCALE.KOREAN)
            {
                index = 2;
                
            }
            else
            {
                index = 3;
                callNameWord = string.Empty;
            }

            // The first line that contains both the section and the script as substrings wins. For
            // example, a line "s1;d1c;A;B" for section s1 and script d1c returns "A" in Korean and
            // "B" otherwise.
            for (int i = 0; i < phoneCallTitle.Count; i++)
            {
                if (phoneCallTitle[i].Contains(phoneCall.Section) && phoneCallTitle[i].Contains(phoneCall.Script))
                {
                    return phoneCallTitle[i].Split(';')[index];
                }
            }

            // Without a title line, a section with more than two '_' fields is named by
            // translating "name." plus its third field; shorter sections are shown raw.
            string[] _text = phoneCall.Section.Split('_');
            if (_text.Length > 2)
            {
                return Translation.Get("name." + phoneCall.Section.Split('_')[2]) + callNameWord;
            }
            else
            {
                return phoneCall.Section;
            }
        }

        private void LoadText()
        {
            // Reads the whole resource once and stores each '\n'-separated line, including an
            // empty entry when the text ends with a newline.
            TextAsset _multiLanguage = Resources.Load(Constants.LOCAL_TEXT.PHONE_CALL_PATH) as TextAsset;
            string[] _text = _multiLanguage.text.Split('\n');
            for (int i = 0; i < _text.Length; i++)
            {
                phoneCallTitle.Add(_text[i]);
            }
        }

        /// <summary>
        /// Sets the buttons and builds the list for the stored direction without CleanScrollRect,
        /// since no items exist yet. The button for the shown view is disabled, so switchButton is
        /// only reached for the other view.
        /// </summary>
        void Start()
        {
            if (!Extra.ExtraPhoneSelectDirection)
            {
                incomingButton.interactable = false;
                outgoingButton.interactable = true;
            }
            else
            {
                incomingButton.interactable = true;
                outgoingButton.interactable = false;
            }
            if (!Extra.ExtraPhoneSelectDirection)
            {
                IncomingCallList();
            }
            else
            {
                OutgoingCallList();
            }
        }
    }
}
