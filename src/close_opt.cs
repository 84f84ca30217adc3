/*
 * Button that sets mute.closing when released over itself; it rests at scale 1.25.
 */
using UnityEngine;

public class close_opt : MonoBehaviour {
    bool exit = false;
    // Use this for initialization
    private void OnMouseDown()
    {
        exit = false;
    }
    private void OnMouseDrag()
    {
        if (exit == false)
        {
            if (transform.localScale.x > 1.2f)
            {
                // Unscaled time keeps the press shrink working while Time.timeScale is 0; it stops
                // at 1.2.
                transform.localScale -= new Vector3(1.2f, 1.2f, 0) * Time.unscaledDeltaTime / 2;
            }
        }
    }
    private void OnMouseUp()
    {
        if (exit == false)
        {
            // The actual closing is done by whatever polls mute.closing.
            mute.closing = true;
        }
        transform.localScale = new Vector3(1.25f, 1.25f, 0);
    }
    private void OnMouseExit()
    {
        exit = true;
        transform.localScale = new Vector3(1.25f, 1.25f, 0);
    }
}
