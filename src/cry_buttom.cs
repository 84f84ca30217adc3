/*
 * Button that closes the cry_ popup when released over itself and clears the static down flags of
 * the listed classes.
 */
using UnityEngine;

public class cry_buttom : MonoBehaviour {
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
            // Shrinks by 1.2 per second of scaled time while held, down to about 0.95.
            if (transform.localScale.x > 0.95f)
            {
                transform.localScale -= new Vector3(1.2f, 1.2f, 0) * Time.deltaTime;
            }
        }
    }
    private void OnMouseUp()
    {
        // Releasing after the pointer left the button sets exit and skips this; the scale returns
        // to 1 either way.
        if (exit == false)
        {
            cry_.closing = true;
            sharici_pause_.down = false;
            sharici_speed.down = false;
            line_dlina.down = false;
            fon_3.down = false;
            fon_4.down = false;
            fon_5.down = false;
            fon_6.down = false;
            fon_7.down = false;
        }
        transform.localScale = new Vector3(1f, 1f, 0);
    }
    private void OnMouseExit()
    {
        exit = true;
        transform.localScale = new Vector3(1f, 1f, 0);
    }
}
