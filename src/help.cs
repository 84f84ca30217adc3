/*
 * A button that shrinks toward 0.95 scale while held (unless mute.stay is set). Releasing it,
 * without having left it, spawns help_ when cry_.STOP is false.
 */
using UnityEngine;

public class help : MonoBehaviour {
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

    void OnMouseExit()
    {
        // exit stays set until the next press, so a release outside the button spawns nothing.
        exit = true;
        transform.localScale = new Vector3(1f, 1f, 0f);
    }
}
