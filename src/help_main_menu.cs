/*
 * A button pinned near the bottom-right screen corner that works only once a "language" key is
 * saved and mute.stay is false. Held, it shrinks; released in place, it spawns load and sets
 * loading.level to 4.
 */
using UnityEngine;

public class help_main_menu : MonoBehaviour {
    private bool exit;
    public GameObject load;
    // Use this for initialization
    void Start () {
        Vector3 pos_1 = Camera.main.ScreenToWorldPoint(new Vector3(Screen.width, 0, 0));
        // Inset 0.445 world units from the corner on both axes.
        transform.position = new Vector3(pos_1.x - 0.445f, pos_1.y + 0.445f, -6f) ;
    }
    void OnMouseDown()
    {

        exit = false;
    }

    
    void OnMouseDrag()
    {
        if (mute.stay == false && !exit&&PlayerPrefs.HasKey("language"))
        {
            if (transform.localScale.x > 0.95f)
            {
                transform.localScale -= new Vector3(1.2f, 1.2f, 0f) * Time.deltaTime;	}
        }
    }
  

 
    /// <summary>
    /// Unlike OnMouseExit, this handler leaves the scale shrunk.
    /// </summary>
    private void OnMouseUp()
    {
        if (mute.stay == false && !exit && PlayerPrefs.HasKey("language"))
        {
            Instantiate(load, load.transform.position, load.transform.rotation);
            loading.level = 4;
        }
        
    }

    void OnMouseExit()
    {
        exit = true;
        transform.localScale = new Vector3(1f, 1f, 0f);
    }
}
