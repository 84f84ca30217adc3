/*
 * Button that reloads with loading.level 1, and removes itself as soon as Time.timeScale is
 * exactly 0.5.
 */
using AppodealAds.Unity.Api;
using UnityEngine;

public class close_score : MonoBehaviour {
    bool exit = false;
    // Use this for initialization
    void Update()
    {
        // The comparison is exact, so only a timeScale of exactly 0.5 removes the button.
        if(Time.timeScale == 0.5f)
        {
            Destroy(gameObject);
        }
    }
    private void OnMouseDown()
    {
        exit = false;
    }
    private void OnMouseDrag()
    {
        if (!mute.stay && exit == false)
        {
            if (transform.localScale.x > 0.95f)
            {
                transform.localScale -= new Vector3(1.2f, 1.2f, 0) * Time.unscaledDeltaTime / 2;
            }
        }
    }
    public GameObject load;
    private void OnMouseUp()
    {
        if (!mute.stay && exit == false)
        {

            Instantiate(load, load.transform.position, load.transform.rotation);
            loading.level = 1;
            // Raising cam.balls above 0 keeps cam's balls == 0 branch from spawning after this
            // press; cam.Start sets it back to 0.
            cam.balls++;
        }
        transform.localScale = new Vector3(1f, 1f, 0);
    }
    private void OnMouseExit()
    {
        exit = true;
        transform.localScale = new Vector3(1f, 1f, 0);
    }
}
