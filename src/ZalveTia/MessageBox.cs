/*
 * Shows a modal dialog with a title, a message and one to four buttons, each button reporting its
 * index through SendResponse to the callback given to Show. Show stores the texts in a DialogData
 * and the callback in callbackResponse before calling the inherited Show, and Initialize reads
 * that data, so data must be set first. Initialize also picks each button's sprite by its place in
 * the row, applies the optional static colors and sizes the box to fit its panels.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using TMPro;
using CyveTix.Game.UI;

namespace ZalveTia
{
    public class MessageBox : UIModalDialog, IRectTransformUpdate
    {
        public TextMeshProUGUI title;
        public TextMeshProUGUI message;
        public Button[] buttons;
        public RectTransform boxPanel_RT;
        public RectTransform buttonPanel_RT;
        public RectTransform messagePanel_RT;
        public Sprite[] sprites;

        public Image titleImage;
        public Image buttonPanelImage;

        private class DialogData
        {
            public string title;
            public string message;
            public string[] buttons;

            public DialogData(string title, string message, string[] buttons)
            {
                this.title = title;
                this.message = message;
                this.buttons = buttons;
            }
        }

        private DialogData data;
        public static Color[] ButtonColors;
        public static Color? TitleColor;

        /// <summary>
        /// Does nothing unless title is non-null and buttons holds one to four labels; a null
        /// buttons array throws on Length, while a null message is later shown as empty text.
        /// </summary>
        public static void Show(string title, string message, string[] buttons, UnityAction<int> callback)
        {
            if (title != null && buttons.Length > 0 && buttons.Length < 5)
            {
                MessageBox box = UIElementList.CreateElement<MessageBox>();
                if (box != null)
                {
                    box.data = new DialogData(title, message, buttons);
                    box.callbackResponse = callback;
                    box.Show();
                }
            }
        }

        protected override void HideDialog()
        {
            if (animator != null)
            {
                animator.SetBool("Visible", false);
            }
        }

        protected override void Initialize()
        {
            // Each delegate sends a fixed index, so the first button reports 0 and the fourth
            // reports 3; buttons and actions must both hold at least four entries.
            UnityAction[] actions = { delegate { SendResponse(0); }, delegate { SendResponse(1); }, delegate { SendResponse(2); }, delegate { SendResponse(3); } };
            for (int j = 0; j < 4; j++)
            {
                Button btn = buttons[j];
                // Clearing first keeps a reused box from adding a second listener to the same
                // button.
                btn.onClick.RemoveAllListeners();
                if (j < data.buttons.Length)
                {
                    btn.gameObject.SetActive(true);
                    TextMeshProUGUI text = btn.transform.GetChild(0).gameObject.GetComponent<TextMeshProUGUI>();
                    if (text != null)
                        text.text = data.buttons[j];

                    var image = btn.GetComponent<Image>();
                    if (image != null)
                    {
                        // A lone button takes sprite 3; otherwise the first takes 0, the last 2
                        // and middle ones 1, so three buttons give 0, 1, 2 and two give 0, 2.
                        int spriteNum = 0;
                        if (j == 0)
                            spriteNum = data.buttons.Length == 1 ? 3 : 0;
                        else if (j == data.buttons.Length - 1)
                            spriteNum = 2;
                        else
                            spriteNum = 1;

                        image.sprite = sprites[spriteNum];
                        if (ButtonColors != null)
                        {
                            // Colors cycle by index, so two colors on four buttons give 0, 1, 0,
                            // 1; the array must be non-empty, because an empty one makes the
                            // modulo divide by zero.
                            image.color = ButtonColors[j % ButtonColors.Length];
                        }
                    }
                    btn.onClick.AddListener(actions[j]);
                }
                else
                {
                    btn.gameObject.SetActive(false);
                }
            }

            if (TitleColor != null)
                titleImage.color = TitleColor.Value;

            title.text = (data.title != null) ? data.title : string.Empty;
            message.text = (data.message != null) ? data.message : string.Empty;

            // Box height is 120 plus both panels' heights, truncated to int, so heights of 100 and
            // 200 give 420; the width is kept.
            int height = (int)(buttonPanel_RT.sizeDelta.y + messagePanel_RT.sizeDelta.y);
            boxPanel_RT.sizeDelta = new Vector2(boxPanel_RT.sizeDelta.x, 120 + height);
        }

        public void UpdateTransform()
        {
            int height = (int)(buttonPanel_RT.sizeDelta.y + messagePanel_RT.sizeDelta.y);
            boxPanel_RT.sizeDelta = new Vector2(boxPanel_RT.sizeDelta.x, 120 + height);
        }

        private void RemoveListeners()
        {
            for (int j = 0; j < 3; j++)
            {
                Button btn = buttons[j];
                btn.onClick.RemoveAllListeners();
            }
        }
    }
}
