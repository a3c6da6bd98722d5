/*
 * Holds the settings for one notification as public fields: id, delay, title, message, ticker,
 * icons, execute mode, and sound, vibration and light options. Sound, Vibrate and Light default to
 * true, while Mode and SmallIcon default to their zero members, Schedule and Bell.
 */
using System;
using UnityEngine;

namespace Assets.SimpleAndroidNotifications
{
    public class NotificationParams
    {
        public int Id;
        public TimeSpan Delay;
        public string Title;
        public string Message;
        public string Ticker;
        public NotificationIcon SmallIcon;
        public Color SmallIconColor;
        public string LargeIcon;

        public NotificationExecuteMode Mode;

        public bool Sound = true;
        public bool Vibrate = true;
        /// <summary>
        /// The default pattern has two entries of 1000.
        /// </summary>
        public int[] Vibration = { 1000, 1000 };

        public bool Light = true;
        /// <summary>
        /// On and off durations default to 3000 each.
        /// </summary>
        public int LightOnMs = 3000;
        public int LightOffMs = 3000;
        public Color LightColor = Color.green;
    }
}
