/*
 * Builds the contact list screen. Awake sets the title banner and records the starting content
 * height. Start registers the back action and fills the scroll content in display order: a top
 * bumper, one cloned item per character name, then a bottom bumper. The queue is resized only
 * after that. Each item's call button starts an outgoing call to its own character, and
 * BackToMainMenu also serves as the scene's back handler.
 */
using Mystic.Board;
using UnityEngine;
using Mystic.Control;
using Mystic.Layout;
using Mystic.SpriteControl;
using Mystic.ContactList.Component;
using Mystic.Phone;
using Mystic.Config;
using System.Linq;
using UnityEngine.UI;
using Mystic.Threading;

namespace Mystic.ContactList
{
    public class BoardManager : BaseScroll
    {
        /// <summary>
        /// Spacer template placed before the first and after the last contact; it is cloned in
        /// CreateBumper.
        /// </summary>
        public GameObject scrollContentBumper;
        /// <summary>
        /// Template row cloned once per character name by CreateContactListItem.
        /// </summary>
        public ContactListItem contactListItem;
        public Button callHistoryButton;
        public void CallHistoryClick()
        {
            Audio.StartSfx(Constants.AUDIO.SFX.DIGI_BLIP_DROP, false);
            Level.LoadScene(Constants.LEVELS.CALL_HISTORY, true);
        }
        /// <summary>
        /// Assigned as the back-navigation action in Start, so a back press ends up here as well as
        /// the menu button; the PhoneVoice bundle is unloaded after the scene load is requested.
        /// </summary>
        public void BackToMainMenu()
        {
            Audio.StartSfx(Constants.AUDIO.SFX.DIGI_COWBELL, false);
            Level.LoadScene(Constants.LEVELS.MAIN_MENU, true);
            AssetBundleManager.Unload(AssetBundleManager.BundleType.PhoneVoice);
        }
        void Awake()
        {
            // FindObjectOfType returns null when no BasePanel exists, so the scene must contain
            // one or the next line throws.
            var basePanel = FindObjectOfType<BasePanel>();
            basePanel.SetTitleBannerTextImage(Constants.TITLE_BANNER.CALL);

            //used for auto scroll into correct position
            initialOffset = scrollContent.GetComponent<RectTransform>().rect.height;
        }

        void Start()
        {
            // Overwrites whatever back action the previous scene assigned, so leaving this screen
            // by back always returns to the main menu.
            MainThread.backToPreviousSceneAction = () =>
            {
                BackToMainMenu();
            };

            var topBumper = CreateBumper();
            topBumper.transform.SetParent(scrollContent.transform, false);
            children.Enqueue(topBumper);
            // Items appear in the same order as Constants.NAMES.CHARACTERS.
            foreach (string npc in Constants.NAMES.CHARACTERS)
            {
                var cli = CreateContactListItem(npc);
                // Passing false keeps the clone's local layout values instead of preserving its
                // world position under the new parent.
                cli.transform.SetParent(scrollContent.transform, false);
                children.Enqueue(cli.gameObject);
            }
            var bottomBumper = CreateBumper();
            bottomBumper.transform.SetParent(scrollContent.transform, false);
            children.Enqueue(bottomBumper);

            //important to do this last to avoid overscrolling!
            ResizeScrollRect();
        }

        /// <summary>
        /// The item is activated after cloning, since Instantiate copies the template's active
        /// state.
        /// </summary>
        private ContactListItem CreateContactListItem(string character)
        {
            var item = Instantiate(contactListItem);
            item.gameObject.SetActive(true);
            item.bizCard.sprite = General.GetNpcNameCard(character);
            item.npcName.sprite = General.GetNpcProfileName(character);
            // Only these five names get a phone-number text; any other name keeps whatever text
            // the template carries.
            if (character == "h")
            {
                item.phoneNumber.GetComponentInChildren<Text>().text = "+82)10-8125-OXYY";
            }
            else if (character == "g")
            {
                item.phoneNumber.GetComponentInChildren<Text>().text = "+82)10-8211-%#XZ";
            }
            else if (character == "s")
            {
                item.phoneNumber.GetComponentInChildren<Text>().text = "+82)10-7070-&O&X";
            }
            else if (character == "y")
            {
                item.phoneNumber.GetComponentInChildren<Text>().text = "+82)10-0322-#K@X";
            }
            else if (character == "j")
            {
                item.phoneNumber.GetComponentInChildren<Text>().text = "+82)10-4720-#@ZZ";
            }
            // Single throws unless exactly one button named "CallButton" exists under the item, so
            // the template must hold exactly one.
            var callButton = item.GetComponentsInChildren<Button>().Where(x => x.name == "CallButton").Single();
            // The lambda captures this call's character argument, so each row's button dials its
            // own contact.
            callButton.onClick.AddListener(() =>
            {
                OutgoingCall.MakeCall(character);
            });
            return item;
        }
        /// <summary>
        /// Activated for the same reason as contact items: the clone inherits the template's active
        /// state.
        /// </summary>
        private GameObject CreateBumper()
        {
            var bumper = Instantiate(scrollContentBumper);
            bumper.gameObject.SetActive(true);
            return bumper;
        }

    }
}
