/*
 * A language option button carrying code a. A press arms it only if a differs from the saved
 * "language". Released while armed, it saves 1 or 2, and OnMouseExit disarms it.
 */
using UnityEngine;

public class opt_laung : MonoBehaviour {
    public int a;
    /// <summary>
    /// Starts disarmed, so a release without a valid press does nothing.
    /// </summary>
    private bool exit = true;
        
    void OnMouseDown() {
        // Pressing the option that is already chosen never arms the button.
        if(a != PlayerPrefs.GetInt("language", 0))
        {
            exit = false;
        }
    
    }
    void OnMouseDrag()
    {
        if (exit == false)
        {
            if (transform.localScale.x > 0.95f)
            {
                // Uses unscaled time at half rate, so it still shrinks while Time.timeScale is 0.
                transform.localScale -= new Vector3(1.2f, 1.2f, 0f) * Time.unscaledDeltaTime/2;
            }
        }
    }

    void OnMouseUp() {
        if (exit == false )
        {
            // Codes other than 1 or 2 only reset the scale.
            if (a == 1)
            {
                // Only the very first choice raises mute.closing; later changes just overwrite the key.
                if (!PlayerPrefs.HasKey("language"))
                {
                    PlayerPrefs.SetInt("language", 1);
                    mute.closing = true;
                }
                PlayerPrefs.SetInt("language", 1);

            }
            else
            if (a == 2)
            {
                if (!PlayerPrefs.HasKey("language"))
                {
                    PlayerPrefs.SetInt("language", 2);
                    mute.closing = true;
                }
                    PlayerPrefs.SetInt("language", 2);
            }
        }
        transform.localScale = new Vector3(1f, 1f, 0f);
        // Disarming after every release makes the next change need a new press.
        exit = true;
    }
    void OnMouseExit()
    {
        exit = true;
        transform.localScale = new Vector3(1f, 1f, 0f);
    }
}
