/*
 * Builds and schedules local notifications for text messages, emails and general notices through
 * the native plugin's notification service, and shows an in-game popup with a sound when a local
 * notification is received. Each scheduler first checks its own push setting in PlayerPrefs and
 * does nothing unless that setting is 1. The "npc" or "guest" key stored in UserInfo at scheduling
 * time is what the receive handler later uses to pick the text popup, the email popup or a plain
 * popup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using VoxelBusters.NativePlugins;

using Mystic.Config;
using Mystic.Localization;
using Mystic.TimeZone;

namespace Mystic.Native.Push {

public class Arbiter {
    /// <summary>
    /// Runs the first time any member of the class is used, so the receive handler is subscribed
    /// exactly once from that point on.
    /// </summary>
    static Arbiter() {
            NotificationService.DidReceiveLocalNotificationEvent += OnReceivingLocalNotification;
        }

    /// <summary>
    /// Returns the scheduled notification so the caller can keep its ID, or null when text-message
    /// pushes are off; Scheduler relies on that null to skip storing a reference.
    /// </summary>
    public static CrossPlatformNotification ScheduleTextNotice(string npc, DateTime deployTime, string preview, bool timeIsUtc = true) {
            if(PlayerPrefs.GetInt(Constants.SETTING.PREFS.PUSH.MESSAGE, Constants.SETTING.DEFAULT.PUSH.MESSAGE) != 1)
                return null;

            string sound       = PlayerPrefs.GetString(Constants.SETTING.PREFS.PUSH.MESSAGE_SOUND, Constants.SETTING.PUSH.DEFAULT_SOUND);
            // The display name comes from the "name." translation key for this npc and becomes the
            // Android title.
            string npcName     = Translation.Get("name." + npc);
            CrossPlatformNotification.iOSSpecificProperties iOSProperties     = new CrossPlatformNotification.iOSSpecificProperties();
            iOSProperties.HasAction                                           = false;
            iOSProperties.AlertAction                                         = "alert action";
            CrossPlatformNotification.AndroidSpecificProperties androidProperties = new CrossPlatformNotification.AndroidSpecificProperties();
            androidProperties.ContentTitle                                    = npcName;
            androidProperties.LargeIcon                                       = npc + ".jpg";

            CrossPlatformNotification notification    = new CrossPlatformNotification();
            notification.AlertBody                    = preview;

            // When timeIsUtc is false, the time is treated as local and converted to UTC through
            // the time zone tracker before it becomes the fire date.
            if(timeIsUtc)
                notification.FireDate                 = deployTime;
            else
                notification.FireDate                 = TimeZone.Tracker.ConvertLocalToUtcTime(deployTime);

            notification.RepeatInterval               = eNotificationRepeatInterval.NONE;
            // The "npc" key marks this notification as a text message for the receive handler.
            notification.UserInfo                     = new Dictionary<string, string>(){{"npc", npc}};
            // The stored sound setting is a name without extension; ".ogg" is appended here, and
            // the same name is used later to play the sound in game.
            notification.SoundName                    = sound + ".ogg";
            notification.iOSProperties                = iOSProperties;
            notification.AndroidProperties            = androidProperties;

            // Schedule local notification
            NPBinding.NotificationService.ScheduleLocalNotification(notification);

            return notification;
        }

    /// <summary>
    /// Unlike text notices, the deploy time is used exactly as given, with no local-to-UTC
    /// conversion, and nothing is returned.
    /// </summary>
    public static void ScheduleEmailNotice(string guest, DateTime deployTime) {
            if(PlayerPrefs.GetInt(Constants.SETTING.PREFS.PUSH.EMAIL, Constants.SETTING.DEFAULT.PUSH.EMAIL) != 1)
                return;

            string sound       = Constants.SETTING.PUSH.DEFAULT_SOUND;
            string defaultText = Translation.Get("emailbox.new");
            // The translated "emailbox.new" text is a format string whose {0} receives the guest
            // name.
            string content     = String.Format(defaultText, guest);
            CrossPlatformNotification.iOSSpecificProperties iOSProperties     = new CrossPlatformNotification.iOSSpecificProperties();
            iOSProperties.HasAction                                           = false;
            iOSProperties.AlertAction                                         = "alert action";
            CrossPlatformNotification.AndroidSpecificProperties androidProperties = new CrossPlatformNotification.AndroidSpecificProperties();
            androidProperties.ContentTitle                                    = guest;
            androidProperties.LargeIcon                                       = "email.jpg";

            CrossPlatformNotification notification    = new CrossPlatformNotification();
            notification.AlertBody                    = content;
            notification.FireDate                     = deployTime;  
            // The "guest" key sends the received notification to the email popup.
            notification.UserInfo                     = new Dictionary<string, string>(){{"guest", guest}};
            notification.SoundName                    = sound + ".ogg";
            notification.iOSProperties                = iOSProperties;
            notification.AndroidProperties            = androidProperties;

            // Schedule local notification
            NPBinding.NotificationService.ScheduleLocalNotification(notification);
        }

    /// <summary>
    /// Controlled by the chatroom push setting; it stores no UserInfo keys for the receive handler
    /// to match.
    /// </summary>
    public static void ScheduleNormalNotice(string title, string preview, DateTime deployTime) {
            if(PlayerPrefs.GetInt(Constants.SETTING.PREFS.PUSH.CHATROOM, Constants.SETTING.DEFAULT.PUSH.CHATROOM) != 1)
                return;

            CrossPlatformNotification.iOSSpecificProperties iOSProperties     = new CrossPlatformNotification.iOSSpecificProperties();
            iOSProperties.HasAction                                           = false;
            iOSProperties.AlertAction                                         = "alert action";
            CrossPlatformNotification.AndroidSpecificProperties androidProperties = new CrossPlatformNotification.AndroidSpecificProperties();
            androidProperties.ContentTitle                                    = title;
            androidProperties.LargeIcon                                       = "email.jpg";

            CrossPlatformNotification notification    = new CrossPlatformNotification();
            notification.AlertBody                    = preview;
            notification.FireDate                     = deployTime;  
            notification.SoundName                    = Constants.SETTING.PUSH.DEFAULT_SOUND + ".ogg";
            notification.iOSProperties                = iOSProperties;
            notification.AndroidProperties            = androidProperties;

            // Schedule local notification
            NPBinding.NotificationService.ScheduleLocalNotification(notification);
        }


    /// <summary>
    /// Cancels every pending local notification and also deletes the saved file of text-message
    /// references kept by Control.
    /// </summary>
    public static void CancelAllNotifications() {
            NPBinding.NotificationService.CancelAllLocalNotification();
            Native.Push.Control.Remove();
        }

    /// <summary>
    /// Expects the OS-side ID returned by GetNotificationID, which is the value Scheduler stores in
    /// Control.
    /// </summary>
    public static void CancelNotificationById(string id) {
            NPBinding.NotificationService.CancelLocalNotification(id);
        }


    /// <summary>
    /// Runs for every received local notification but acts only when the text-message push setting
    /// is 1, whatever kind of notice it is. It also skips notifications whose fire date is more
    /// than 60 seconds in the past.
    /// </summary>
    private static void OnReceivingLocalNotification(CrossPlatformNotification _notification) {
            if(PlayerPrefs.GetInt(Constants.SETTING.PREFS.PUSH.MESSAGE, Constants.SETTING.DEFAULT.PUSH.MESSAGE) != 1)
                return;

            if(IsMessageExpired(_notification.FireDate))
                return;

            IDictionary userInfo = _notification.UserInfo;

            if(userInfo.Contains("npc")) {
                // The body is shown without its leading name part; for example, "Name: see you" is
                // shown as "see you".
                Mystic.Control.UserInterface.ShowTextMessagePopup(userInfo["npc"] as string, RemoveNpcName(_notification.AlertBody));
                Mystic.Control.Audio.StartSfx(_notification.SoundName, false, Constants.SETTING.PUSH.TEXT_PATH, true, null, false);
            } else if(userInfo.Contains("guest")) {
                Mystic.Control.UserInterface.ShowEmailPopup(userInfo["guest"] as string, _notification.AlertBody);
                Mystic.Control.Audio.StartSfx(_notification.SoundName, false, Constants.SETTING.PUSH.EMAIL_PATH, true, null, false);
            } else {
                // A notification with neither key, such as one from ScheduleNormalNotice, gets a
                // plain popup and the text sound path.
                Mystic.Control.UserInterface.ShowPopup(_notification.AlertBody, null, null, -1, true, false, false);
                Mystic.Control.Audio.StartSfx(_notification.SoundName, false, Constants.SETTING.PUSH.TEXT_PATH, true, null, false);
            }
        }

    /// <summary>
    /// Returns true only when the fire date is more than 60 seconds before the current UTC time. For
    /// example, a date 90 seconds ago gives true and the popup is skipped, while a date 30
    /// seconds ago or any future date gives false.
    /// </summary>
    private static bool IsMessageExpired(DateTime deployTime) {
            DateTime currentTime  = TimeZone.RealTime.GetUtcNow(true);
            double diffSeconds = (currentTime - deployTime).TotalSeconds;

            return (diffSeconds > 60.0);
        }

    /// <summary>
    /// Drops everything up to and including the first colon and trims the rest; text with no colon
    /// is returned unchanged.
    /// </summary>
    private static string RemoveNpcName(string content) {
            if(content.Contains(":"))
                return content.Substring(content.IndexOf(":") + 1).Trim();

            return content;
        }

}
}
