using UnityEngine;

public class loading : MonoBehaviour {

    // The menu (level 0) is the first scene, so it opens under the overlay on the first launch too.
    public static int level = 0;
    bool full;
    public static bool destroy_;

    void Start() 
    {
        // A full-size overlay on start is an opening transition that shrinks away. A smaller one
        // is a closing transition that grows and then loads `level`.
        if (transform.localScale.x == 1f)
        {
            full = true;
        }
        else
            full = false;
        destroy_ = false;
        mute.stay = true; cry_.STOP = true;
        // Scene 1 starts paused under the overlay until it is gone, and other scenes start at half
        // speed.
        if (Application.loadedLevel == 1) 
            Time.timeScale = 0;
        else
            Time.timeScale = 0.5f;
    }
	void Update () 
    {
	    if (transform.localScale.x < 1f && !full)
        {
            // Unscaled time is used so the animation still runs when timeScale is zero.
            transform.localScale += new Vector3(4.5f, 4.5f, 0f) * Time.unscaledDeltaTime / 2f;
        }
        else if (transform.localScale.x >= 1f && !full)
        {
            transform.localScale = new Vector3(1f, 1f, 1f);
            mute.stay = false;
            Application.LoadLevel(level);
        }
        if (transform.localScale.x > 0.1f && full)
        {
            transform.localScale -= new Vector3(3f, 3f, 0f) * Time.unscaledDeltaTime / 2f;
        }
        else if (transform.localScale.x <= 0.1f && full)
        {
            cry_.STOP = false;
            mute.stay = false;
            Time.timeScale = 0.5f;
            // This flag signals to the line script that input may start.
            destroy_ = true;
            Destroy(this.gameObject);
        }
	}
}
