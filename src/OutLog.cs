/*
 * Copies Unity log output to a file and shows errors on screen. HandleLog queues every message,
 * adding the stack trace for errors and exceptions, which also go to the on-screen list. Update
 * appends the queue to outLog.txt under the persistent data path, and Awake deletes that file so
 * each run starts empty. Both lists are static and shared by all instances.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

public class OutLog : MonoBehaviour {
    /// <summary>
    /// Filled by the log callback and drained in Update.
    /// </summary>
    private static List<string> swLines = new List<string>();
    private static List<string> guiLines = new List<string>();

    string outpath;

    void Awake() {
        // Fixed file name under the persistent data path.
        outpath = Application.persistentDataPath + "/outLog.txt";
        if (File.Exists(outpath)) {
            File.Delete(outpath);
        }
        Application.logMessageReceived += HandleLog;

        Debugger.Log(string.Format("outpath.txt:{0}", outpath));
    }

    void Update() {

        if (swLines.Count > 0) {
            // Opened in append mode and closed on each flush, so earlier lines stay and the file
            // is not held open between frames.
            using (StreamWriter file = new StreamWriter(outpath, true, UTF8Encoding.UTF8)) {
                int c = swLines.Count;
                for (int i = 0; i < c; i++) {
                    // Always takes index 0 so lines are written in arrival order; c fixes the
                    // count at entry.
                    file.WriteLine(swLines[0]);
                    swLines.RemoveAt(0);
                }
            };
        }
    }

    private void HandleLog(string logString, string stackTrace, LogType type) {
        if (type == LogType.Error || type == LogType.Exception) {
            string str = logString + "\n" + stackTrace;
            swLines.Add(str);
            // Only errors and exceptions reach the on-screen list.
            LogGUI(str);
        }
        else {
            swLines.Add(logString);
        }
    }

    public static void LogGUI(params object[] objs) {
        string log = string.Empty;
        for (int i = 0; i < objs.Length; i++) {
            // Joins arguments with ", ", e.g. ("hp", 5) gives "hp, 5"; a null argument throws.
            if (i == 0) log += objs[i].ToString();
            else
                log = log + ", " + objs[i].ToString();
        }

        if (Application.isPlaying) {
            // Removing before adding keeps at most 21 lines: a count of 21 drops to 20, then grows
            // back to 21.
            if (guiLines.Count > 20) {
                guiLines.RemoveAt(0);
            }
            guiLines.Add(log);
        }
    }

    void OnGUI() {
        GUI.color = Color.red;
        for (int i = 0, count = guiLines.Count; i < count; i++) {
            GUILayout.Label(guiLines[i]);
        }
    }
}
