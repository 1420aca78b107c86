// Stand-in for the VoxelBusters native plug-in's local notifications (VoxelBusters.NativePlugins):
// the phone's notification centre. Scheduled notifications are kept in a list; once one's fire
// date (UTC) has passed it is delivered through DidReceiveLocalNotificationEvent, as when it
// arrives while the game runs. Also VoxelBusters.Utility's GetPrintableString.
using System;
using System.Collections;
using System.Collections.Generic;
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
		static readonly List<CrossPlatformNotification> scheduled = new List<CrossPlatformNotification>();
		static NotificationService instance;

		public static event ReceivedNotificationResponse DidReceiveLocalNotificationEvent;

		internal static NotificationService Instance
		{
			get
			{
				if (instance == null)
				{
					GameObject holder = new GameObject("NPBinding");
					DontDestroyOnLoad(holder);
					instance = holder.AddComponent<NotificationService>();
				}
				return instance;
			}
		}

		public string ScheduleLocalNotification(CrossPlatformNotification _notification)
		{
			_notification.ID = Guid.NewGuid().ToString("N");
			scheduled.Add(_notification);
			return _notification.ID;
		}

		public void CancelLocalNotification(string _notificationID)
		{
			scheduled.RemoveAll(n => n.ID == _notificationID);
		}

		public void CancelAllLocalNotification()
		{
			scheduled.Clear();
		}

		void Update()
		{
			List<CrossPlatformNotification> due = scheduled.FindAll(n => n.FireDate <= DateTime.UtcNow);
			foreach (CrossPlatformNotification notification in due)
			{
				scheduled.Remove(notification);
				if (DidReceiveLocalNotificationEvent != null)
					DidReceiveLocalNotificationEvent(notification);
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
