/*
 * A press-shrink button that spawns help_ on a release over it when cry_.STOP is false, and
 * restores scale on release or exit.
 */
using UnityEngine;

public class help_speed : MonoBehaviour {
    public GameObject help_;
    private bool exit;

    void OnMouseDown()
    {

        exit = false;
    }

    
    void OnMouseDrag()
    {
        if (mute.stay == false && !exit)
        {
            if (transform.localScale.x > 0.95f)
            {
                transform.localScale -= new Vector3(1.2f, 1.2f, 0f) * Time.deltaTime;	}
        }
    }
  

 
    private void OnMouseUp()
    {
        if (exit == false && cry_.STOP == false)
        {
            Instantiate(help_, help_.transform.position, help_.transform.rotation);
        }
        transform.localScale = new Vector3(1f, 1f, 0f);
    }

    /// <summary>
    /// exit blocks the spawn for the rest of this press.
    /// </summary>
    void OnMouseExit()
    {
        exit = true;
        transform.localScale = new Vector3(1f, 1f, 0f);
    }
}
