using UnityEngine;

/// <summary>
/// Button that opens the options scene (shop); close reads main to return to the menu or the game.
/// </summary>
public class options : MonoBehaviour {
    public static bool main;
    public static bool opt;
    private bool exit;
    public GameObject load;

    void OnMouseDown()
    {
        exit = false;
    }

    void OnMouseDrag()
    {
        if (mute.stay == false && !exit)
        {
            // Unscaled time, so it also shrinks on the score screen while play is frozen.
            if (transform.localScale.x > 0.95f)
            {
                transform.localScale -= new Vector3(1.2f, 1.2f, 0f) * Time.unscaledDeltaTime / 2f;
            }
        }
    }

    private void OnMouseUp()
    {
        if (mute.stay == false && !exit && cry_.STOP == false)
        {
            opt = true;
            // Opened from the main menu (level 0) close goes back there, otherwise to the game.
            main = Application.loadedLevel == 0;
            Instantiate(load, load.transform.position, load.transform.rotation);
            loading.level = 2;
        }
        transform.localScale = new Vector3(1f, 1f, 0f);
    }

    void OnMouseExit()
    {
        exit = true;
        transform.localScale = new Vector3(1f, 1f, 0f);
    }
}
