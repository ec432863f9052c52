using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Chooses the canvas reference resolution, camera size and width-or-height match from the screen's
/// height-to-width ratio once, at start, and keeps the match in the static scalerValue that other
/// scripts read. resolutions must hold at least two entries: index 0 for ratios under 2.0, index 1
/// for taller screens.
/// </summary>
public class CanvasChanger : MonoBehaviour
{
    public CanvasScaler canvasScaler;
    public static float scalerValue;
    public Vector2[] resolutions;
    void Start()
    {
        SetResolution();
        SetMatch();
        Debug.Log("SafeArea: " + Screen.safeArea.ToString());
    }

    void SetResolution()
    {
        float ratio = (float)Screen.height / Screen.width;
        Debug.Log("Scale " + ratio.ToString()); 
        if (ratio < 2.0f)
        {
            Debug.Log("Set Resolution " + resolutions[0].ToString());
            canvasScaler.referenceResolution = resolutions[0];
            Camera.main.orthographicSize = 5.0f;
        }
        else 
        {
            Debug.Log("Set Resolution " + resolutions[1].ToString());
            canvasScaler.referenceResolution = resolutions[1];
            // Scales the camera by the same factor as the reference height, so a taller reference
            // resolution shows proportionally more world height; e.g. heights 1920 and 2340 give 5
            // * 2340 / 1920 = 6.09.
            Camera.main.orthographicSize = 5.0f * (resolutions[1].y / resolutions[0].y);
        } 
    }
    void SetMatch() 
    {
        float ratio = (float)Screen.height / Screen.width;
        Debug.Log("Scale " + ratio.ToString());
        if (ratio > 1.78f)
        {
            // Maps the ratio onto a lerp factor that falls as screens get taller; Mathf.Lerp
            // clamps it to 0..1, so ratios at or above 2.1655 give 0.6 and ratios at or below
            // about 1.781 give 0.95. For example, ratio 2.0 gives 0.43 and a match of about 0.75.
            float lerp = (2.1655f - ratio) * 2.6f;
            float matchVal = Mathf.Lerp(0.6f, 0.95f, lerp);
            canvasScaler.matchWidthOrHeight = matchVal; 
            // Kept in a static field so other scripts can read the last match value without a
            // reference to this component.
            scalerValue = matchVal;
        }
        else 
        {
            canvasScaler.matchWidthOrHeight = 1f;
            scalerValue = 1f;
        }
    }
}
