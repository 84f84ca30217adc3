/*
 * Menu button that shrinks while held and, on release over it, spawns the load prefab and sets
 * loading.level to 0. Its rest scale is 1 by 1.25 for language 2, otherwise 1 by 1.
 */
using UnityEngine;

public class main_ : MonoBehaviour {
    public GameObject load;
    bool exit;
	// Use this for initialization
	void Start () {
        if (PlayerPrefs.GetInt("language", 0) == 2)
        {
            transform.localScale = new Vector3(1f, 1.25f, 0f);
        }
        else
            transform.localScale = new Vector3(1f, 1f, 0f);
	}

    void OnMouseDown()
    {
        // OnMouseExit sets exit, so leaving the button mid-drag cancels both the shrink and the
        // release action.
        exit = false;
    }

    void OnMouseDrag()
    {
        // loading holds mute.stay true while its overlay animates, which blocks the button.
        if (!mute.stay && !exit)
        {
            if (PlayerPrefs.GetInt("language", 0) == 2)
            {
                // Uses unscaled time so it also works while Time.timeScale is 0. Shrinking stops
                // once x is 0.95 or less.
                if (transform.localScale.x > 0.95f)
                {
                    transform.localScale -= new Vector3(1.2f, 1.5f, 0f) * Time.unscaledDeltaTime / 2f;
                }
            }
            else
                if (transform.localScale.x > 0.95f)
                {
                    transform.localScale -= new Vector3(1.2f, 1.2f, 0f) * Time.unscaledDeltaTime / 2f;
                }
        }
    }

    void OnMouseUp()
    {
        if (!mute.stay && !exit)
        {
            Instantiate(load, load.transform.position, load.transform.rotation);
            // loading reads level only when its overlay finishes growing, so setting it after
            // Instantiate still takes effect.
            loading.level = 0;
        }
        if (PlayerPrefs.GetInt("language", 0) == 2)
        {
            transform.localScale = new Vector3(1f, 1.25f, 0f);
        }
        else
            transform.localScale = new Vector3(1f, 1f, 0f);

    }

    void OnMouseExit()
    {
        exit = true;
        if (PlayerPrefs.GetInt("language", 0) == 2)
        {
            transform.localScale = new Vector3(1f, 1.25f, 0f);
        }
        else
            transform.localScale = new Vector3(1f, 1f, 0f);

    }
}
