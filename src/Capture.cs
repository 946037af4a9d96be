/*
 * Saves a numbered screenshot on right click or Space, storing the counter in PlayerPrefs so
 * numbering continues across runs.
 */
using UnityEngine;

public class Capture : MonoBehaviour
{
    private int end;

    private void Start()
    {
        this.end = PlayerPrefs.GetInt("end");
        Debug.LogWarning("hit Space for Screenshot");
    }

    private void Update()
    {
        if (Input.GetMouseButtonDown(1) || Input.GetKeyDown(KeyCode.Space))
        {
            ++this.end;
            // Supersize factor 2 doubles the image resolution.
            Application.CaptureScreenshot("Screenshot " + this.end + ".png", 2);
            print("photo captured");
            PlayerPrefs.SetInt("end", this.end);
        }
    }
}
