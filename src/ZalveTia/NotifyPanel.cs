/*
 * Keeps at most one notification panel alive through the static Instance. While that panel exists,
 * further Show calls queue their message, position, time and callback in the static Messages list
 * and return null. HasMessage and SetMessage, the UINotification overrides, report and load the
 * next queued entry, reusing this same panel. Destroying the panel clears Instance, so the next
 * Show creates a new one.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using System.Collections.Generic;
using TMPro;
using CyveTix.Game.UI;

namespace ZalveTia
{
    public class NotifyPanel : UINotification
    {
        protected class NotifyMessage
        {
            public string message;
            public NotifyPosition position;
            public float time;
            public UnityAction callback;
        }

        private static NotifyPanel Instance = null;
        protected static List<NotifyMessage> Messages = new List<NotifyMessage>();

        public static Color? Color = null;
        public static Color? TextColor = null;
        public static NotifyPosition Position = NotifyPosition.Top;

        public TextMeshProUGUI textNotify;
        public Image backImage;

        /// <summary>
        /// Returns the new panel only when one was created; if CreateElement yields null, the
        /// message is dropped, not queued. Queued entries carry no colors, so the static Color and
        /// TextColor are read only when a panel is created.
        /// </summary>
        public static NotifyPanel Show(string notify, NotifyPosition position, float time, UnityAction callback = null)
        {
            if (Instance == null)
            {
                NotifyPanel message = UIElementList.CreateElement<NotifyPanel>();
                if (message != null)
                {
                    Instance = message;
                    message.Message = notify;
                    message.NotifyTime = time;
                    message.NotifyPos = position;
                    message.BackgroundColor = Color;
                    message.FontColor = TextColor;
                    message.Callback = callback;
                    message.Show();
                }
                return (message);
            }
            else
            {
                NotifyMessage nextMessage = new NotifyMessage() { message = notify, position = position, callback = callback, time = time };
                Messages.Add(nextMessage);
            }
            return (null);
        }

        private void OnDestroy()
        {
            // Messages is not cleared here, so queued entries outlive the panel.
            Instance = null;
        }

        protected override bool HasMessage()
        {
            return (Messages.Count > 0);
        }

        protected override void SetMessage()
        {
            // Messages are taken first in, first out.
            Message = Messages[0].message;
            NotifyTime = Messages[0].time;
            NotifyPos = Messages[0].position;
            Callback = Messages[0].callback;
            // The entry is removed only after all four fields are copied; Show then redisplays
            // this instance, which keeps the colors it was given at creation.
            Messages.RemoveAt(0);
            Show();
        }

        protected override void Initialize()
        {
            textNotify.text = Message;
            if (FontColor != null)
                textNotify.color = FontColor.Value;
            if (BackgroundColor != null)
                backImage.color = BackgroundColor.Value;
        }
    }
}
