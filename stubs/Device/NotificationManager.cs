// Stand-in for the Simple Android Notifications asset's NotificationManager (a device, not rebuilt):
// each notification is recorded and printed instead of being scheduled on the phone.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
	public static class NotificationManager
	{
		/// <summary>What was sent: delay, title and message.</summary>
		public static readonly List<(TimeSpan delay, string title, string message)> Sent = new List<(TimeSpan, string, string)>();

		public static int SendWithAppIcon(TimeSpan delay, string title, string message, Color smallIconColor, NotificationIcon smallIcon = NotificationIcon.Bell, bool silent = false)
		{
			Sent.Add((delay, title, message));
			Engine.Output.WriteLine("Notification in " + delay + ": " + title + " / " + message);
			return Sent.Count;
		}
	}
}
