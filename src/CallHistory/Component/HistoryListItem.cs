/*
 * Fills in one call history row from a saved phone call. Chained setters set the portrait, the
 * name, the direction icons, the time text and the replay and call buttons, and each one returns
 * the item so BoardManager can chain them. ExtraHistoryListItem is a smaller variant with no
 * missed icon and no call button. It always enables replay and returns to the extra call history
 * scene afterwards. Replay builds an OutgoingCall from the saved call's script, section and
 * participant and places it with the saved call.
 */
using Mystic.Cloud.Save;
using Mystic.Config;
using Mystic.Phone;
using System;
using UnityEngine;
using UnityEngine.Assertions;
using UnityEngine.UI;
using PhoneCall = Mystic.Cloud.Save.PhoneCall;

namespace Mystic.CallHistory.Component
{
    public class ExtraHistoryListItem : MonoBehaviour
    {
        public Image characterImage;
        public Text characterNameText;
        public Image incomingStatusImage;
        public Image outgoingStatusImage;
        public Text callTime;
        public Button replayButton;
        

        public ExtraHistoryListItem SetCharacterImageSprite(Sprite sprite)
        {
            this.characterImage.sprite = sprite;
            return this;
        }
        public ExtraHistoryListItem SetCharacterNameText(string text)
        {
            this.characterNameText.text = text;
            return this;
        }
        /// <summary>
        /// Here a missed call shows the incoming icon, because this row has no separate missed
        /// icon.
        /// </summary>
        public ExtraHistoryListItem SetStatusImages(PhoneCall cloudPhoneCall)
        {
            this.incomingStatusImage.gameObject.SetActive(cloudPhoneCall.Direction == CallDirection.Incoming || cloudPhoneCall.Missed);
            this.outgoingStatusImage.gameObject.SetActive(cloudPhoneCall.Direction == CallDirection.Outgoing);

            return this; 
        }
        /// <summary>
        /// Writes into the callTime text field.
        /// </summary>
        public ExtraHistoryListItem SetCallNameText(string name)
        {
            this.callTime.text = name;
            return this;
        }

        public ExtraHistoryListItem SetReplayButtonInteractibility(PhoneCall cloudPhoneCall)
        {
                   
            this.replayButton.interactable = true;
            if (this.replayButton.interactable)
            {
                this.replayButton.onClick.AddListener(() => 
                {
                    Control.Audio.StartSfx(Config.Constants.AUDIO.SFX.DIGI_CHIME_HI);
                    new OutgoingCall(cloudPhoneCall.Script, cloudPhoneCall.Section, cloudPhoneCall.Participant, CallbackStatus.OnTime)
                        .PlaceCall(
                        cloudPhoneCall
                        , () =>
                        {
                               Control.Level.LoadScene(Constants.LEVELS.EXTRA_CALL_HISTORY_LIST, true);
                        }
                        , true);
                });
            }

            return this;
        }

    }



    public class HistoryListItem : MonoBehaviour
    {
        public Image characterImage;
        public Text characterNameText;
        public Image incomingStatusImage;
        public Image outgoingStatusImage;
        public Image missingStatusImage;
        public Text callTime;
        public Button replayButton;
        public Button callButton;

        public HistoryListItem SetCharacterImageSprite(Sprite sprite)
        {
            this.characterImage.sprite = sprite;
            return this;
        }

        public HistoryListItem SetCharacterNameText(string text)
        {
            this.characterNameText.text = text;
            return this;
        }

        public HistoryListItem SetStatusImages(PhoneCall cloudPhoneCall)
        {
            // The incoming icon is for answered incoming calls only; a missed call shows the
            // missed icon instead.
            this.incomingStatusImage.gameObject.SetActive(cloudPhoneCall.Direction == CallDirection.Incoming && !cloudPhoneCall.Missed);
            this.outgoingStatusImage.gameObject.SetActive(cloudPhoneCall.Direction == CallDirection.Outgoing);
            this.missingStatusImage.gameObject.SetActive(cloudPhoneCall.Missed);
            return this;
        }

        public HistoryListItem SetCallTimeText(PhoneCall cloudPhoneCall)
        {
            // DateTime.Parse uses the current culture and throws FormatException when the saved
            // time can't be parsed.
            var parsedCallTime = DateTime.Parse(cloudPhoneCall.DateTime);
            // The AM/PM designator comes first, then the 12-hour time and the day and month, all
            // lowercased. Under an English culture, 14:05 on day 9 of month 7 shows as "pm 02:05,
            // 09/07".
            this.callTime.text = parsedCallTime.ToString("tt hh:mm, dd/MM").ToLower();
            return this; 
        }

        public HistoryListItem SetReplayButtonInteractibility(PhoneCall cloudPhoneCall)
        {
            // Missed incoming calls get a disabled replay button and no listener. Answered
            // incoming calls and all outgoing calls can be replayed.
            this.replayButton.interactable = (cloudPhoneCall.Direction == CallDirection.Incoming && !cloudPhoneCall.Missed) ||
                (cloudPhoneCall.Direction == CallDirection.Outgoing);
            if (this.replayButton.interactable)
            {
                this.replayButton.onClick.AddListener(() => 
                {
                    Control.Audio.StartSfx(Config.Constants.AUDIO.SFX.DIGI_CHIME_HI);
                    // The saved call is passed to PlaceCall, and the callback reloads the call
                    // history scene when the call completes.
                    new OutgoingCall(cloudPhoneCall.Script, cloudPhoneCall.Section, cloudPhoneCall.Participant, CallbackStatus.OnTime)
                        .PlaceCall(
                        cloudPhoneCall
                        , () =>
                        {
                               Control.Level.LoadScene(Constants.LEVELS.CALL_HISTORY, true);
                        }
                        , true);
                });
            }

            return this;
        }

        /// <summary>
        /// The call button is always enabled and starts a new call to the participant through
        /// OutgoingCall.MakeCall.
        /// </summary>
        public HistoryListItem SetCallButtonInteractibility(string participant)
        {
            this.callButton.interactable = true;
            this.callButton.onClick.AddListener(() => 
            {
                OutgoingCall.MakeCall(participant);
            });

            return this;
        }
    }
}
