/*
 * Builds the call history screen. It gathers calls from the player's saved history, creates one
 * list item per call, sorts the items newest first and hands them to the BaseScroll base class for
 * sizing. Incoming calls appear only when they match the script and section of a phone call on a
 * currently available chatroom, while every outgoing call is listed. The buttons move to the
 * contact list or the main menu.
 */
using System.Collections.Generic;
using System.Linq;
using Mystic.Board;
using static Mystic.Cloud.Manager;
using UnityEngine;
using UnityEngine.UI;

namespace Mystic.CallHistory
{
    public class BoardManager : BaseScroll
    {
        public void ContactListClick()
        {
            Control.Audio.StartSfx(Config.Constants.AUDIO.SFX.DIGI_BLIP_DROP);
            Control.Level.LoadScene(Config.Constants.LEVELS.CONTACT_LIST, true);
        }

        public void BackToMainMenu()
        {
            Control.Audio.StartSfx(Config.Constants.AUDIO.SFX.DIGI_COWBELL);
            Control.Level.LoadScene(Config.Constants.LEVELS.MAIN_MENU, true);
            // Phone voice assets are released when leaving for the main menu.
            AssetBundleManager.Unload(AssetBundleManager.BundleType.PhoneVoice);
        }

        void Awake()
        {
            if (scrollContent != null)
            {
                // Captured in Awake, before Start adds any items, so it holds the height of the
                // empty content.
                initialOffset = scrollContent.GetComponent<RectTransform>().rect.height;
            }
        }

        void Start()
        {
            // While this screen is shown, the back action returns to the main menu.
            Mystic.Threading.MainThread.backToPreviousSceneAction = () => { BackToMainMenu(); };

            Control.Audio.PlayBgm(Config.Constants.AUDIO.BGM.CHAT, false);
            Control.Audio.ResetVoiceId();

            // Only chatrooms that carry a phone call can contribute incoming entries.
            var chatrooms = ChatroomList.ListResolver.GetAvailableChatrooms(false, true).Where(x => x.PhoneCall != null).ToList();

            // Keyed by the saved call, so a call matched by more than one chatroom, or matched
            // again as outgoing, gets only one list item.
            Dictionary<Cloud.Save.PhoneCall, Image> images = new Dictionary<Cloud.Save.PhoneCall, Image>();

            for (var x = 0; x < chatrooms.Count(); x++)
            {
                // An incoming call must match both the script and the section. Outgoing calls are
                // excluded here and added below.
                var cloudCalls = Player.CallHistory.Where(
                    c => c.Script == chatrooms[x].PhoneCall.Script && 
                    c.Section == chatrooms[x].PhoneCall.Section &&
                    c.Direction == Cloud.Save.CallDirection.Incoming).ToList();
                for (var y = 0; y < cloudCalls.Count; y++)
                {
                    if (!images.ContainsKey(cloudCalls[y]))
                    {
                        images[cloudCalls[y]] = CreateHistoryListItem(cloudCalls[y]);
                    }
                }
            }

            var outgoingCalls = Player.CallHistory.Where(c => c.Direction == Cloud.Save.CallDirection.Outgoing).ToList();
            for (var x = 0; x < outgoingCalls.Count; x++)
            {
                if (!images.ContainsKey(outgoingCalls[x]))
                {
                    images[outgoingCalls[x]] = CreateHistoryListItem(outgoingCalls[x]);
                }
            }

            // Items are sorted by parsed call time, newest first, because the dictionary keeps no
            // useful order.
            var sorted = images.Keys.OrderByDescending(c => Mystic.TimeZone.RealTime.ParseStringToDate(c.DateTime)).ToList();

            for (var b = 0; b < sorted.Count; b++)
            {
                var image = images[sorted[b]];
                if (scrollContent != null)
                {
                    image.transform.SetParent(scrollContent.transform, false);
                }
                // Items are queued into the base class's children in display order so
                // ResizeScrollRect can size the content.
                children.Enqueue(image.gameObject);
            }

            ResizeScrollRect();
        }

        /// <summary>
        /// A LayoutElement's minHeight takes priority over the rect height, and the layout group
        /// spacing is then added: minHeight 120 with spacing 10 gives 130. A null child counts as
        /// 100 plus spacing.
        /// </summary>
        protected override float GetChildHeight(GameObject child)
        {
            if (child != null)
            {
                var layout = child.GetComponent<LayoutElement>();
                var height = 0f;

                if (layout != null)
                {
                    height = layout.minHeight;
                }
                else
                {
                    height = child.GetComponent<RectTransform>().rect.height;
                }

                return height + scrollContent.GetComponent<VerticalLayoutGroup>().spacing;
            }
            else
            {
                return 100 + scrollContent.GetComponent<VerticalLayoutGroup>().spacing;
            }
        }

        private Image CreateHistoryListItem(Cloud.Save.PhoneCall cloudPhoneCall)
        {
            // Each item is a fresh prefab instance set up through HistoryListItem's chained
            // setters. The Image on its root is returned so Start can parent and queue it.
            GameObject clone = Instantiate(Resources.Load("Prefabs/CallHistory/HistoryListItem")) as GameObject;
            var childItem = clone.GetComponent<Mystic.CallHistory.Component.HistoryListItem>();
            childItem
                .SetCharacterImageSprite(SpriteControl.General.ResolveNpcSprite(cloudPhoneCall.Participant))
                .SetCharacterNameText(Localization.Translation.Get("name." + cloudPhoneCall.Participant))
                .SetStatusImages(cloudPhoneCall)
                .SetCallTimeText(cloudPhoneCall)
                .SetReplayButtonInteractibility(cloudPhoneCall)
                .SetCallButtonInteractibility(cloudPhoneCall.Participant);
            return clone.GetComponent<Image>();
        }
    }
}
