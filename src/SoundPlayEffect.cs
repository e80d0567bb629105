/*
 * While enabled, takes a whole number of seconds from the parent Text, blanks it, and cycles this
 * object's Text through one, two and three closing parentheses on a repeating timer. After the
 * last tick it writes the number back to the parent and deactivates this object.
 */
using UnityEngine;
using UnityEngine.UI;

public class SoundPlayEffect : MonoBehaviour {
    Text parentText;
    Text curText;

    int time = 0;
    int tempIndex = 0;
    int cycIndex = 0;

	// Use this for initialization
	void Start () {
	
	}

    void OnEnable() {
        SetValue();
    }

    /// <summary>
    /// The parent Text holds the length in whole seconds; non-numeric text (other than the blank
    /// left by an unfinished run) or a value below 1 leaves everything untouched.
    /// </summary>
    void SetValue() {
        if (parentText == null) {
            parentText = transform.parent.GetComponent<Text>();
        }
        // A run is unfinished while ticks remain. Re-enabling it then finds the parent still
        // blank, so the previous length is reused.
        bool running = time > 0 && tempIndex <= time * 2;
        int prevTime = time;
        time = 0;
        if (parentText == null) {
            return;
        }
        if (!int.TryParse(parentText.text, out time)) {
            if (!running || !string.IsNullOrEmpty(parentText.text)) {
                return;
            }
            time = prevTime;
        }
        if (curText == null) {
            curText = transform.GetComponent<Text>();
        }
        if (curText == null) {
            return;
        }
        if (time < 1) {
            return;
        }
        parentText.text = string.Empty;
        tempIndex = 0;
        cycIndex = 0;
        if (IsInvoking("Show")) {
            CancelInvoke("Show");
        }
        // First tick after 0.2 s, then every 0.5 s; with time 3, ticks 1 to 6 animate and tick 7
        // restores the text.
        InvokeRepeating("Show", 0.2f, 0.5f);
    }

    void Show() {
        tempIndex++;
        if (tempIndex > time * 2) {
            parentText.text = time.ToString();
            CancelInvoke("Show");
            gameObject.SetActive(false);
            return;
        }
        cycIndex++;
        // Keeps cycIndex within 1 to 3, so the frames repeat in order.
        if (cycIndex > 3) {
            cycIndex = 1;
        }
        if (cycIndex == 1) {
            curText.text = ")";
        } else if (cycIndex == 2) {
            curText.text = "))";
        } else if (cycIndex == 3) {
            curText.text = ")))";
        }
    }

}
