// Stand-in for the VoxelBusters native plug-in's local notifications (VoxelBusters.NativePlugins):
// the phone's notification centre. Scheduled notifications are kept in services/notifications.json
// in the data folder, as the phone keeps them across restarts of the game; once one's fire date
// (UTC) has passed it is delivered through DidReceiveLocalNotificationEvent, as when it arrives
// while the game runs (or, before the game listens, as the phone shows it alone). Also
// VoxelBusters.Utility's GetPrintableString.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Serialization;
using ServiceStandIns;
using UnityEngine;

namespace VoxelBusters.NativePlugins
{
	public enum eNotificationRepeatInterval
	{
		NONE
	}

	public delegate void ReceivedNotificationResponse(CrossPlatformNotification _notification);

	public class CrossPlatformNotification
	{
		[JsonInclude]
		internal string ID;

		public string AlertBody { get; set; }
		public DateTime FireDate { get; set; }
		public eNotificationRepeatInterval RepeatInterval { get; set; }
		/// <summary>Empty unless the game sets it, as a received notification carries it.</summary>
		public IDictionary UserInfo { get; set; } = new Dictionary<string, string>();
		public string SoundName { get; set; }
		public iOSSpecificProperties iOSProperties { get; set; }
		public AndroidSpecificProperties AndroidProperties { get; set; }

		/// <summary>The id that scheduling gave it, or null before.</summary>
		public string GetNotificationID()
		{
			return ID;
		}

		public class iOSSpecificProperties
		{
			public bool HasAction { get; set; }
			public string AlertAction { get; set; }
		}

		public class AndroidSpecificProperties
		{
			public string ContentTitle { get; set; }
			public string LargeIcon { get; set; }
		}
	}

	public class NotificationService : MonoBehaviour
	{
		static readonly JsonSerializerOptions options = new JsonSerializerOptions { WriteIndented = true };
		static NotificationService instance;

		List<CrossPlatformNotification> scheduled = new List<CrossPlatformNotification>();

		public static event ReceivedNotificationResponse DidReceiveLocalNotificationEvent;

		/// <summary>The plug-in's object: the one in the first scene, or one made at the first call.</summary>
		internal static NotificationService Instance
		{
			get
			{
				if (instance == null)
					new GameObject("NPBinding").AddComponent<NotificationService>();
				return instance;
			}
		}

		static string FilePath
		{
			get { return DataFolder.Get("notifications.json"); }
		}

		/// <summary>Lives on across scenes and takes up the notifications that the phone kept.</summary>
		void Awake()
		{
			instance = this;
			DontDestroyOnLoad(gameObject);
			if (!File.Exists(FilePath))
				return;
			scheduled = JsonSerializer.Deserialize<List<CrossPlatformNotification>>(File.ReadAllText(FilePath), options);
			foreach (CrossPlatformNotification notification in scheduled)
				notification.UserInfo = notification.UserInfo.Keys.Cast<string>().ToDictionary(key => key, key => notification.UserInfo[key].ToString());
		}

		void Keep()
		{
			DataFolder.WriteAllText(FilePath, JsonSerializer.Serialize(scheduled, options));
		}

		public string ScheduleLocalNotification(CrossPlatformNotification _notification)
		{
			_notification.ID = Guid.NewGuid().ToString("N");
			scheduled.Add(_notification);
			Keep();
			return _notification.ID;
		}

		public void CancelLocalNotification(string _notificationID)
		{
			scheduled.RemoveAll(n => n.ID == _notificationID);
			Keep();
		}

		public void CancelAllLocalNotification()
		{
			scheduled.Clear();
			Keep();
		}

		void Update()
		{
			List<CrossPlatformNotification> due = scheduled.FindAll(n => n.FireDate <= DateTime.UtcNow);
			foreach (CrossPlatformNotification notification in due)
			{
				scheduled.Remove(notification);
				Keep();
				if (DidReceiveLocalNotificationEvent != null)
					DidReceiveLocalNotificationEvent(notification);
				else
					Debug.Log("notification shown by the phone: " + notification.AlertBody);
			}
		}
	}
}

namespace VoxelBusters.Utility
{
	public static class StringExtensions
	{
		/// <summary>The string as a log line shows it: "null" for none.</summary>
		public static string GetPrintableString(this string _string)
		{
			return _string ?? "null";
		}
	}
}
