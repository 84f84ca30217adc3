/*
 * Close button pinned to the top-right corner; on release it clears options.opt and spawns the
 * loading prefab, with level 0 when options.main is set and level 1 otherwise.
 */
using AppodealAds.Unity.Api;
using UnityEngine;

public class close : MonoBehaviour {

    Vector2 pos;
    bool exit = false;
    public GameObject load;
    // Use this for initialization
    void Start () {
        pos.x = Screen.width;
        pos.y = Screen.height;
        pos = Camera.main.ScreenToWorldPoint(pos);
        // Inset by 0.35 world units from the corner so the button sits inside the view.
        transform.position = new Vector2(pos.x - 0.35f, pos.y - 0.35f);
    }
    private void OnMouseDown()
    {
        exit = false;
    }
    private void OnMouseDrag()
    {
        // While held it shrinks at 1.2 per second of scaled time until its x scale reaches 0.95 or
        // just under.
        if (!mute.stay && exit == false)
        {
            if (transform.localScale.x > 0.95f)
            {
                transform.localScale -= new Vector3(1.2f, 1.2f, 0) * Time.deltaTime;
            }
        }
    }

    private void OnMouseUp()
    {
        // Dragging off sets exit, so releasing outside does nothing; mute.stay and cry_.STOP also
        // block it.
        if (!mute.stay && exit == false && cry_.STOP == false)
        {
            if (options.main)
            {
                options.opt = false;
                Instantiate(load, load.transform.position, load.transform.rotation);
                loading.level = 0;
            }
            else
            {
                options.opt = false;
                Instantiate(load, load.transform.position, load.transform.rotation);
                loading.level = 1;
            }
        }
        transform.localScale = new Vector3(1f, 1f, 0);
    }
    private void OnMouseExit()
    {
        exit = true;
        transform.localScale = new Vector3(1f, 1f, 0);
    }
}
