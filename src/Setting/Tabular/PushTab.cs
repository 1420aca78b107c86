/*
 * Sets up the push notification settings tab when Start runs. It fills localized labels, restores
 * three slide toggles from PlayerPrefs with defaults, binds each to its pref key, and fills three
 * sound dropdowns bound to their own keys. The dropdown scroll contents grow by 39 units for each
 * item added: first the basic lists, then the VIP lists for VIP users, then one entry per position
 * flagged '1' in the user's NRC or RC strings. TouchEmptySpace hides all the scroll rects.
 */
namespace Mystic.Setting.Tabular {
  using System.Linq;
  using Mystic.Cloud;
  using Mystic.Component.Tabular;
  using Mystic.Config;
  using Mystic.Control;
  using Mystic.Localization;
  using Mystic.Setting.Component;
  using UnityEngine;
  using UnityEngine.UI;
  using Dropdown = Mystic.Setting.Component.Dropdown;

  public class PushTab : BaseTab {
    public Text messageToggleText;
    public Text messageAlarmSoundText;
    public Text chatroomToggleText;

    public Text phoneAlarmSoundText;

    public Text emailToggleText;
    public Text emailAlarmSoundText;


    public SlideToggle messageSlideToggle;
    public SlideToggle emailSlideToggle;
    public SlideToggle chatroomSlideToggle;
    public Dropdown messageSoundDropdown;
    public Dropdown phoneSoundDropdown;
    public Dropdown emailSoundDropdown;
    /// <summary>
    /// Index 0 is message, 1 is email and 2 is phone in every sizing pass.
    /// </summary>
    public RectTransform[] ScrollContent = new RectTransform[3];
    public RectTransform[] ScrollRect = new RectTransform[3];
    public AudioSource audioSource;

    void Start() {
      if (messageToggleText != null) {
        messageToggleText.text = Translation.Get("setting.message_alarm");
      }
      if (messageAlarmSoundText != null) {
        messageAlarmSoundText.text = Translation.Get("setting.text_alarm_sound");
      }
      if (phoneAlarmSoundText != null) {
        phoneAlarmSoundText.text = Translation.Get("setting.ringtone_sound");
      }

      if (emailToggleText != null) {
        emailToggleText.text = Translation.Get("setting.email_alarm");
      }
      if (emailAlarmSoundText != null) {
        emailAlarmSoundText.text = Translation.Get("setting.email_alarm_sound");
      }

      if (chatroomToggleText != null) {
        chatroomToggleText.text = Translation.Get("setting.chatroom_alarm");
      }
        
      // Each toggle starts from its stored pref, or from its default constant when none is stored.
      messageSlideToggle.SetState(PlayerPrefs.GetInt(Constants.SETTING.PREFS.PUSH.MESSAGE, Constants.SETTING.DEFAULT.PUSH.MESSAGE));
      emailSlideToggle.SetState(PlayerPrefs.GetInt(Constants.SETTING.PREFS.PUSH.EMAIL, Constants.SETTING.DEFAULT.PUSH.EMAIL));
      chatroomSlideToggle.SetState(PlayerPrefs.GetInt(Constants.SETTING.PREFS.PUSH.CHATROOM, Constants.SETTING.DEFAULT.PUSH.CHATROOM));

      messageSlideToggle.PrefKey = Constants.SETTING.PREFS.PUSH.MESSAGE;
      emailSlideToggle.PrefKey = Constants.SETTING.PREFS.PUSH.EMAIL;
      chatroomSlideToggle.PrefKey = Constants.SETTING.PREFS.PUSH.CHATROOM;

      messageSoundDropdown.PrefKey = Constants.SETTING.PREFS.PUSH.MESSAGE_SOUND;
      // Message and phone dropdowns share the basic sound list, while email uses its own map.
      messageSoundDropdown.SetDropdownItems(Constants.SETTING.PUSH.SOUNDS_BASIC, audioSource);

      phoneSoundDropdown.PrefKey = Constants.SETTING.PREFS.PUSH.PHONE_SOUND;
      phoneSoundDropdown.SetDropdownItems(Constants.SETTING.PUSH.SOUNDS_BASIC, audioSource);

      emailSoundDropdown.PrefKey = Constants.SETTING.PREFS.PUSH.EMAIL_SOUND;
      emailSoundDropdown.SetDropdownItems(Constants.SETTING.PUSH.EMAIL_DEFALT_SOUND_MAP, audioSource);


      // Each dropdown row is 39 units tall, so a list of 4 sounds gives a content height of 156.
      float messageHeight = (Constants.SETTING.PUSH.SOUNDS_BASIC.Length) * 39f;
      float phoneHeight = (Constants.SETTING.PUSH.SOUNDS_BASIC.Length) * 39f;
      float emailHeight = (Constants.SETTING.PUSH.EMAIL_DEFALT_SOUND_MAP.Length) * 39f;

      ScrollContent[0].sizeDelta = new Vector3(ScrollContent[0].sizeDelta.x, messageHeight);
      ScrollContent[2].sizeDelta = new Vector3(ScrollContent[2].sizeDelta.x, phoneHeight);
      ScrollContent[1].sizeDelta = new Vector3(ScrollContent[1].sizeDelta.x, emailHeight);

      if (Cloud.Manager.Player != null) {
        if (Cloud.Manager.Player.User.IsVIP) {
          // VIP sound lists are added to the message and phone dropdowns, and their heights grow
          // by 39 for each VIP item.
          messageSoundDropdown.SetDropdownItems(Constants.SETTING.PUSH.MESSAGE_SOUNDS_VIP, audioSource);
          phoneSoundDropdown.SetDropdownItems(Constants.SETTING.PUSH.PHONE_SOUNDS_VIP, audioSource);

          messageHeight += (Constants.SETTING.PUSH.MESSAGE_SOUNDS_VIP.Length) * 39f;
          phoneHeight += (Constants.SETTING.PUSH.PHONE_SOUNDS_VIP.Length) * 39f;

          ScrollContent[0].sizeDelta = new Vector3(ScrollContent[0].sizeDelta.x, messageHeight);
          ScrollContent[2].sizeDelta = new Vector3(ScrollContent[2].sizeDelta.x, phoneHeight);
        }

        // The phone clear map is turned into an array so it can be indexed by i like the other two
        // maps.
        var clearPhoneSound = Constants.SETTING.PUSH.PHONE_CLEAR_SOUND_MAP.ToArray();
        // Position i adds item i of each clear map when either NRC[i] or RC[i] is '1', and each
        // dropdown grows by 39. For example, NRC "010" with RC "001" adds positions 1 and 2, so
        // each content grows by 78.
        for (int i = 0; i < Cloud.Manager.Player.User.NRC.Length; i++) {
          if (Cloud.Manager.Player.User.NRC[i] == '1' || Cloud.Manager.Player.User.RC[i] == '1') {
            emailSoundDropdown.SetDropdownItem(Constants.SETTING.PUSH.EMAIL_CLEAR_SOUND_MAP[i], audioSource);
            messageSoundDropdown.SetDropdownItem(Constants.SETTING.PUSH.MESSAGE_CLEAR_SOUND_MAP[i], audioSource);
            phoneSoundDropdown.SetDropdownItem(clearPhoneSound[i], audioSource);

            messageHeight += 39f;
            phoneHeight += 39f;
            emailHeight += 39f;

            ScrollContent[0].sizeDelta = new Vector3(ScrollContent[0].sizeDelta.x, messageHeight);
            ScrollContent[1].sizeDelta = new Vector3(ScrollContent[1].sizeDelta.x, emailHeight);
            ScrollContent[2].sizeDelta = new Vector3(ScrollContent[2].sizeDelta.x, phoneHeight);
          }
        }
      }
    }

    /// <summary>
    /// Refreshes the message, chatroom and ringtone labels with the same null checks that Start
    /// uses.
    /// </summary>
    public void UpdateTranslation() {
      if (messageToggleText != null) {
        messageToggleText.text = Translation.Get("setting.message_alarm");
      }
      if (messageAlarmSoundText != null) {
        messageAlarmSoundText.text = Translation.Get("setting.text_alarm_sound");
      }
      if (chatroomToggleText != null) {
        chatroomToggleText.text = Translation.Get("setting.chatroom_alarm");
      }
      if (phoneAlarmSoundText != null) {
        phoneAlarmSoundText.text = Translation.Get("setting.ringtone_sound");
      }
    }

    /// <summary>
    /// Plays the slide sound effect for a toggle press.
    /// </summary>
    public void ToggleButton() {
      Audio.StartSfx(Constants.AUDIO.SFX.DIGI_SLIDE);
    }

    /// <summary>
    /// Plays the up-down blip sound effect for a dropdown press.
    /// </summary>
    public void DropdownButton() {
      Audio.StartSfx(Constants.AUDIO.SFX.DIGI_BLIP_UPDOWN);
    }

    /// <summary>
    /// Deactivates the object of every entry in ScrollRect.
    /// </summary>
    public void TouchEmptySpace() {
      for (int i = 0; i < ScrollRect.Length; i++) {
        ScrollRect[i].gameObject.SetActive(false);
      }
    }
  }
}
