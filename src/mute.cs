using UnityEngine;

/// <summary>
/// Settings popup (language, music volume): grows in, blocks the buttons behind it while shown,
/// and shrinks away once closing is set. It runs on unscaled time, so it works while the game is
/// paused.
/// </summary>
public class mute : MonoBehaviour {
    public static bool stay;
    public static bool closing;
    public static bool voice;
    public static float x;
    // Use this for initialization
    void Start () {
        closing = false;
        stay = true;
        x = transform.localScale.x;
    }

    // Update is called once per frame
    void Update () {
        if (closing == false)
        {
            // Kept set while shown, so an overlay that ends meanwhile does not unblock the buttons.
            stay = true;
            if (transform.localScale.x < 1f)
            {
                transform.localScale += new Vector3(3f, 3f, 0) * Time.unscaledDeltaTime / 2;
            }
            else
            {
                transform.localScale = new Vector3(1f, 1f, 1f);
                // The volume controls are live only once the popup is fully open.
                voice = true;
            }
        }
        if (closing == true)
        {
            voice = false;
            transform.localScale -= new Vector3(3f, 3f, 0) * Time.unscaledDeltaTime / 2;
            if (transform.localScale.x < 0.1f)
            {
                stay = false;
                Destroy(gameObject);
            }
        }
        // The volume knob follows this scale while the controls are not live.
        x = transform.localScale.x;
    }
}
