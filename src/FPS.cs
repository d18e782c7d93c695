/*
 * Shows a smoothed frame time and frame rate in the top-left corner, with the text size and band
 * height scaled to the screen height.
 */
using UnityEngine;
using UnityEngine.UI;

public class FPS : MonoBehaviour
{
    float deltaTime;

    public int Fontsize = 2;

    public Color TextColor = Color.white;


    // Update is called once per frame
    void Update()
    {
        // Exponential moving average: each frame moves the value 10% toward the new frame time,
        // e.g. 0.020 and a 0.030 frame give 0.021.
        deltaTime += (Time.deltaTime - deltaTime) * 0.1f;
    }

    void OnGUI()
    {
        int w = Screen.width, h = Screen.height;

        GUIStyle style = new GUIStyle();

        Rect rect = new Rect(0, 0, w, h * 2 / 30);
        style.alignment = TextAnchor.UpperLeft;
        // Integer division: at h=1080 and Fontsize 2, this gives 72 pixels.
        style.fontSize = h * Fontsize / 30;
        style.normal.textColor = TextColor;
        float msec = deltaTime * 1000.0f;
        float fps = 1.0f / deltaTime;
        string text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, fps);
        GUI.Label(rect, text, style);
    }
}
