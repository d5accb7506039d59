/*
 * Wraps the touch-screen keyboard so that one keyboard is open at a time. OpenKeyboard stores a
 * callback, and Update polls the keyboard each frame. When input is done, non-empty text goes to
 * the callback. After done, cancel or close, both references are dropped.
 */
using UnityEngine;

public class KeyboardObserver : MonoBehaviour {
    public delegate void InputDelegate(string text);

    private TouchScreenKeyboard mKeyboard;
    private InputDelegate mInputDelegate;

    private void Start() {
    }

    public void OpenKeyboard(InputDelegate inputDelegate) {
        if (this.mKeyboard == null && TouchScreenKeyboard.isSupported) {
            this.mInputDelegate = inputDelegate;
            this.mKeyboard = TouchScreenKeyboard.Open(string.Empty, TouchScreenKeyboardType.Default, true, true);
        }
    }

    public void CloseKeyboard() {
        if (this.mKeyboard != null) {
            // This only marks the keyboard inactive; Update then sees it inactive and drops it
            // without calling the callback.
            this.mKeyboard.active = false;
        }
    }

    private void Update() {
        if (this.mKeyboard != null) {
            if (this.mKeyboard.done) {
                // Empty text is not passed on, but the keyboard is still dropped.
                if (this.mInputDelegate != null && this.mKeyboard.text != string.Empty) {
                    this.mInputDelegate(this.mKeyboard.text);
                }
                this.mInputDelegate = null;
                this.mKeyboard = null;
            }
            else if (this.mKeyboard.wasCanceled || !this.mKeyboard.active) {
                this.mInputDelegate = null;
                this.mKeyboard = null;
            }
        }
    }
}
