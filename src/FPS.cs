/*
 * Measures frame rate and shows it on screen with memory usage and optional extra text. Update
 * counts frames, and once more than f_UpdateInterval seconds of real time have passed it turns the
 * count into a rate and starts counting again. A coroutine started in Start refreshes memoryStr
 * every half second. OnGUI draws the label green, or red when the rate is below warnFps, and
 * Update logs a warning in that case.
 */
using UnityEngine;
using System.Collections;

public class FPS : MonoBehaviour {

    /// <summary>
    /// Seconds of real time per measurement window; shorter values react faster but fluctuate more.
    /// </summary>
    public float f_UpdateInterval = 0.2f;
    private float f_LastInterval;
    private int i_Frames;
    private float f_Fps;

    private GUIStyle style1;
    private GUIStyle style2;
    private Rect rect;

    /// <summary>
    /// Frame-rate threshold for the red label and the warning log; the log is skipped when this is
    /// zero.
    /// </summary>
    private int warnFps = 24;

    /// <summary>
    /// When non-null this text is drawn on its own line above the FPS line.
    /// </summary>
    public string otherInfos;

    void Awake() {
        style1 = new GUIStyle();
        style1.fontSize = 30;
        style1.alignment = TextAnchor.UpperLeft;
        style1.normal.textColor = Color.green;
        style2 = new GUIStyle();
        style2.fontSize = 30;
        style2.alignment = TextAnchor.UpperLeft;
        style2.normal.textColor = Color.red;
        rect = new Rect(0, 0, 200, 200);
    }

    void Start() {
        // Real time is used so the measurement is unaffected by Time.timeScale.
        f_LastInterval = Time.realtimeSinceStartup;
        i_Frames = 0;

        StartCoroutine(UpdateMemory());
    }

    string memoryStr = string.Empty;
    IEnumerator UpdateMemory() {
        while (true) {
            // Reading memory only every 0.5 s rather than each OnGUI call keeps the cost of the
            // memory query low.
            yield return new WaitForSeconds(0.5f);
            memoryStr = LuaFramework.RuntimeInfo.GetMemoryStr();
        }
    }

    void OnGUI() {
        string text;
        if (otherInfos == null)
            text = string.Format("FPS:{0}\nM:{1}", f_Fps.ToString("f2"), memoryStr);
        else
            text = string.Format("{0}\nFPS:{1}\nM:{2}", otherInfos, f_Fps.ToString("f2"), memoryStr);

        if (f_Fps < warnFps) {
            GUI.Label(rect, text, style2);
        }
        else {
            GUI.Label(rect, text, style1);
        }
    }

    void Update() {
        ++i_Frames;

        if (Time.realtimeSinceStartup > f_LastInterval + f_UpdateInterval) {
            // Divides frames by the actual elapsed time rather than the nominal interval, e.g. 12
            // frames over 0.25 s gives 48.
            f_Fps = i_Frames / (Time.realtimeSinceStartup - f_LastInterval);
            i_Frames = 0;
            f_LastInterval = Time.realtimeSinceStartup;
            if (warnFps != 0 && f_Fps < warnFps) {
                Debugger.LogWarning(string.Format("fps={0}", f_Fps));
            }
        }
    }
}
