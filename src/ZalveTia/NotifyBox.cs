/*
 * Shows a one-off text notification: Show creates a NotifyBox through UIElementList, sets its
 * message, time and position, then displays it, and Initialize copies Message into textNotify.
 * There is no queue, so each call makes its own box, and a failed creation is silently skipped.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using CyveTix.Game.UI;

namespace ZalveTia
{
    public class NotifyBox : UINotification
    {
        public TextMeshProUGUI textNotify;

        public static void Show(string notify, NotifyPosition position, float time)
        {
            NotifyBox message = UIElementList.CreateElement<NotifyBox>();
            if (message != null)
            {
                message.Message = notify;
                message.NotifyTime = time;
                message.NotifyPos = position;
                message.Show();
            }
        }

        protected override void Initialize()
        {
            textNotify.text = Message;
        }
    }
}
