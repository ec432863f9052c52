using UnityEngine;
using UnityEngine.Events;

namespace CyveTix.Game.UI
{
    /// <summary>
    /// Base of the notifications. It shows for NotifyTime seconds at the top, middle or bottom of
    /// its parent, then calls Callback and shows the next queued message or destroys itself.
    /// </summary>
    public abstract class UINotification : MonoBehaviour
    {
        public string Message;
        public float NotifyTime;
        public NotifyPosition NotifyPos;
        public Color? BackgroundColor;
        public Color? FontColor;
        public UnityAction Callback;

        private float timeLeft;

        public void Show()
        {
            Initialize();
            float y = (NotifyPos == NotifyPosition.Top) ? 1f : (NotifyPos == NotifyPosition.Center) ? 0.5f : 0f;
            RectTransform rect = (RectTransform)transform;
            rect.anchorMin = new Vector2(rect.anchorMin.x, y);
            rect.anchorMax = new Vector2(rect.anchorMax.x, y);
            rect.pivot = new Vector2(rect.pivot.x, y);
            gameObject.SetActive(true);
            timeLeft = NotifyTime;
        }

        protected abstract void Initialize();

        /// <summary>
        /// Whether a queued message waits; none by default.
        /// </summary>
        protected virtual bool HasMessage()
        {
            return false;
        }

        /// <summary>
        /// Shows the next queued message; nothing by default.
        /// </summary>
        protected virtual void SetMessage()
        {
        }

        private void Update()
        {
            timeLeft -= Time.deltaTime;
            if (timeLeft <= 0f)
            {
                if (Callback != null)
                    Callback();
                if (HasMessage())
                    SetMessage();
                else
                    Destroy(gameObject);
            }
        }
    }
}
