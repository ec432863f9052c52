/*
 * Builds the scene by hand: a camera, a canvas that holds the dialog prefabs, and a menu object.
 * Each prefab builder makes an inactive root with Child, adds the dialog component, then creates
 * child objects and wires them into the component's fields. Because the root is inactive, the
 * prefab's behaviours get no Awake, Start or Update. UIElementList.CreateElement later clones them
 * under the canvas, where the clones wake.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using CyveTix.Game.UI;
using ZalveTia;

/// <summary>
/// Builds in code what Unity would load from the scene: the main camera, the UI canvas with its
/// dialog prefabs, and the menu that opens Skillz. The prefabs are inactive children of the canvas,
/// with blank sprites for the missing art.
/// </summary>
public static class Scene
{
    /// <summary>
    /// Returns the scene's root objects.
    /// </summary>
    public static GameObject[] Build()
    {
        // Camera.main finds this camera through FindObjectOfType, as the first active object that
        // has a Camera.
        GameObject camera = new GameObject("Main Camera");
        camera.AddComponent<Camera>();

        GameObject canvas = new GameObject("Canvas");
        CanvasChanger changer = canvas.AddComponent<CanvasChanger>();
        changer.canvasScaler = canvas.AddComponent<CanvasScaler>();
        changer.resolutions = new Vector2[] { new Vector2(1080, 1920), new Vector2(1080, 2340) };
        // CreateElement takes the first element that has the requested component, so this order
        // decides which prefab wins when more than one matches.
        canvas.AddComponent<UIElementList>().elements = new GameObject[] { MessageBoxPrefab(canvas.transform), NotifyBoxPrefab(canvas.transform), NotifyPanelPrefab(canvas.transform) };

        GameObject menu = new GameObject("Menu");
        menu.AddComponent<ConnectMenu>();
        return new GameObject[] { camera, canvas, menu };
    }

    static GameObject MessageBoxPrefab(Transform parent)
    {
        GameObject prefab = Child("MessageBox", parent, false);
        MessageBox box = prefab.AddComponent<MessageBox>();
        GameObject panel = Child("Box", prefab.transform);
        box.boxPanel_RT = (RectTransform)panel.transform;
        GameObject title = Child("Title", panel.transform);
        box.titleImage = title.AddComponent<Image>();
        box.title = title.AddComponent<TextMeshProUGUI>();
        GameObject message = Child("Message", panel.transform);
        box.message = message.AddComponent<TextMeshProUGUI>();
        box.messagePanel_RT = Sized(message, 200);
        GameObject buttons = Child("Buttons", panel.transform);
        box.buttonPanelImage = buttons.AddComponent<Image>();
        box.buttonPanel_RT = Sized(buttons, 100);
        // Clones start with fresh, empty onClick events, so a dialog must add its button listeners
        // after it is instantiated.
        box.buttons = new Button[4];
        for (int i = 0; i < box.buttons.Length; i++)
        {
            GameObject button = Child("Button" + i, buttons.transform);
            button.AddComponent<Image>();
            box.buttons[i] = button.AddComponent<Button>();
            Child("Text", button.transform).AddComponent<TextMeshProUGUI>();
        }
        box.sprites = new Sprite[] { new Sprite(), new Sprite(), new Sprite(), new Sprite() };
        return prefab;
    }

    static GameObject NotifyBoxPrefab(Transform parent)
    {
        GameObject prefab = Child("NotifyBox", parent, false);
        NotifyBox box = prefab.AddComponent<NotifyBox>();
        box.textNotify = Child("Text", prefab.transform).AddComponent<TextMeshProUGUI>();
        return prefab;
    }

    static GameObject NotifyPanelPrefab(Transform parent)
    {
        GameObject prefab = Child("NotifyPanel", parent, false);
        NotifyPanel panel = prefab.AddComponent<NotifyPanel>();
        panel.backImage = prefab.AddComponent<Image>();
        panel.textNotify = Child("Text", prefab.transform).AddComponent<TextMeshProUGUI>();
        return prefab;
    }

    /// <summary>
    /// The active state is set before parenting. Under an inactive prefab root, later AddComponent
    /// calls find the hierarchy inactive and send no Awake.
    /// </summary>
    static GameObject Child(string name, Transform parent, bool active = true)
    {
        GameObject child = new GameObject(name);
        child.SetActive(active);
        child.transform.SetParent(parent);
        return child;
    }

    /// <summary>
    /// The cast holds because every GameObject here starts with a RectTransform. The width is fixed
    /// at 900 and the height is passed in: 200 for the message and 100 for the buttons.
    /// </summary>
    static RectTransform Sized(GameObject panel, float height)
    {
        RectTransform rect = (RectTransform)panel.transform;
        rect.sizeDelta = new Vector2(900, height);
        return rect;
    }
}
