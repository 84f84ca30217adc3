/*
 * Shows obod when a equals the saved "language" value from 1 to 4, and clears the sprite
 * otherwise. The check runs every frame, so the highlight follows the saved value as soon as it
 * changes.
 */
using UnityEngine;

public class vibor : MonoBehaviour {
    public int a;
    public Sprite obod;

    // Update is called once per frame
    void Update () {
       if(a == 1&&PlayerPrefs.GetInt("language",0)==1)
        {
            GetComponent<SpriteRenderer>().sprite=obod;
        }
        else
        if (a == 2 && PlayerPrefs.GetInt("language", 0) == 2)
        {
            GetComponent<SpriteRenderer>().sprite = obod;
        }
        else if (a == 3 && PlayerPrefs.GetInt("language", 0) == 3)
        {
            GetComponent<SpriteRenderer>().sprite = obod;
        }
        else if (a == 4 && PlayerPrefs.GetInt("language", 0) == 4)
        {
            GetComponent<SpriteRenderer>().sprite = obod;
        }
        else
            GetComponent<SpriteRenderer>().sprite = null;
    }
}
