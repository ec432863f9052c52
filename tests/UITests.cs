/*
 * Exercises the message box, notify box and notify panel in the built scene, advancing time with
 * Engine.Frame and counting popups with Shown. Popups appear under the scene's UIElementList and
 * nothing shows without it.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;
using TMPro;
using CyveTix.Game.UI;
using ZalveTia;
using Object = UnityEngine.Object;

public class UITests : SceneTest
{
    [Fact]
    public void MessageBoxShowsItsButtonsAndAnswersAClick()
    {
        int answer = -1;
        MessageBox.Show("Title", "Text", new[] { "Yes", "No" }, index => answer = index);
        MessageBox box = Object.FindObjectOfType<MessageBox>();

        Assert.Equal("Title", box.title.text);
        Assert.Equal("Text", box.message.text);
        // A button's label sits in its first child; of the four buttons only as many as there are
        // labels are active.
        Assert.Equal("No", box.buttons[1].transform.GetChild(0).gameObject.GetComponent<TextMeshProUGUI>().text);
        Assert.Equal(new[] { true, true, false, false }, System.Array.ConvertAll(box.buttons, button => button.gameObject.activeSelf));
        // With two buttons the first gets sprites[0] and the second sprites[2]; a lone button gets
        // sprites[3], as checked below.
        Assert.Same(box.sprites[0], box.buttons[0].GetComponent<UnityEngine.UI.Image>().sprite);
        Assert.Same(box.sprites[2], box.buttons[1].GetComponent<UnityEngine.UI.Image>().sprite);

        // Clicking passes the button's index, 1, to the callback and leaves no active box, since
        // FindObjectOfType skips inactive objects.
        box.buttons[1].onClick.Invoke();
        Assert.Equal(1, answer);
        Assert.Null(Object.FindObjectOfType<MessageBox>());

        MessageBox.Show("Title", "Text", new[] { "OK" }, null);
        box = Object.FindObjectOfType<MessageBox>();
        Assert.Same(box.sprites[3], box.buttons[0].GetComponent<UnityEngine.UI.Image>().sprite);
    }

    [Fact]
    public void MessageBoxShowsNothingForBadArgumentsOrNoList()
    {
        // A null title, no labels, or more labels than the four buttons all show nothing.
        MessageBox.Show(null, "Text", new[] { "OK" }, null);
        MessageBox.Show("Title", "Text", new string[0], null);
        MessageBox.Show("Title", "Text", new[] { "1", "2", "3", "4", "5" }, null);
        Assert.Null(Object.FindObjectOfType<MessageBox>());

        Object.Destroy(Object.FindObjectOfType<UIElementList>().gameObject);
        MessageBox.Show("Title", "Text", new[] { "OK" }, null);
        Assert.Null(Object.FindObjectOfType<MessageBox>());
    }

    [Fact]
    public void MessageBoxFitsATallerMessageOnTheNextFrame()
    {
        MessageBox.Show("Title", "Text", new[] { "OK" }, null);
        MessageBox box = Object.FindObjectOfType<MessageBox>();
        Assert.Equal(420, box.boxPanel_RT.sizeDelta.y);

        // Making the message panel taller grows the box from 420 to 520 once the next frame has
        // run.
        box.messagePanel_RT.sizeDelta = new Vector2(900, 300);
        Engine.Frame(0.1f);
        Assert.Equal(520, box.boxPanel_RT.sizeDelta.y);
    }

    [Fact]
    public void NotifyBoxShowsForItsTime()
    {
        NotifyBox.Show("Saved", NotifyPosition.Bottom, 1f);
        NotifyBox box = Object.FindObjectOfType<NotifyBox>();
        Assert.Equal("Saved", box.textNotify.text);
        Assert.Equal(0f, ((RectTransform)box.transform).anchorMin.y);
        Assert.Equal(0f, ((RectTransform)box.transform).pivot.y);

        // Two boxes can show at once; at 1 second each they survive 0.5 seconds of frames and are
        // gone after a full second.
        NotifyBox.Show("Again", NotifyPosition.Top, 1f);
        Assert.Equal(2, Shown<NotifyBox>());
        Engine.Frame(0.5f);
        Assert.Equal(2, Shown<NotifyBox>());
        Engine.Frame(0.5f);
        Assert.Equal(0, Shown<NotifyBox>());
    }

    [Fact]
    public void NotifyPanelQueuesMessagesInOrder()
    {
        List<string> calls = new List<string>();
        Color back = new Color(1, 0, 0, 1);
        Color text = new Color(0, 0, 1, 1);
        NotifyPanel.Color = back;
        NotifyPanel.TextColor = text;
        // Color and TextColor are read when Show runs, so clearing them afterwards leaves the
        // first panel with its red back and blue text.
        NotifyPanel panel = NotifyPanel.Show("First", NotifyPosition.Top, 1f, () => calls.Add("First"));
        NotifyPanel.Color = null;
        NotifyPanel.TextColor = null;
        // While a panel is up, Show returns null; the message waits and later reuses the same
        // panel.
        Assert.Null(NotifyPanel.Show("Second", NotifyPosition.Bottom, 2f, () => calls.Add("Second")));
        Assert.Equal(back, panel.backImage.color);
        Assert.Equal(text, panel.textNotify.color);
        Assert.Equal("First", panel.textNotify.text);

        // After 1 second the first callback runs and Second takes the panel, moved to the bottom;
        // its 2 seconds end at the third frame, which runs its callback and hides the panel.
        Engine.Frame(1f);
        Assert.Equal(new[] { "First" }, calls);
        Assert.Equal("Second", panel.textNotify.text);
        Assert.Equal(0f, ((RectTransform)panel.transform).anchorMax.y);
        Engine.Frame(1f);
        Assert.Equal(new[] { "First" }, calls);
        Engine.Frame(1f);
        Assert.Equal(new[] { "First", "Second" }, calls);
        Assert.Equal(0, Shown<NotifyPanel>());

        Assert.NotNull(NotifyPanel.Show("Third", NotifyPosition.Center, 1f));
    }

    static int Shown<T>() where T : Component
    {
        // Counts only direct children of the list that carry T and are active themselves.
        Transform canvas = Object.FindObjectOfType<UIElementList>().transform;
        int count = 0;
        for (int i = 0; i < canvas.childCount; i++)
        {
            GameObject child = canvas.GetChild(i).gameObject;
            if (child.activeSelf && child.GetComponent<T>() != null)
                count++;
        }
        return count;
    }
}
