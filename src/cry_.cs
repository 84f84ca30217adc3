using UnityEngine;

/// <summary>
/// Popup that grows in, blocks other buttons while shown, and shrinks away when closing is set.
/// </summary>
public class cry_ : MonoBehaviour {
    public static bool STOP;
    public static bool closing;
    // Use this for initialization
    void Start () {
        closing = false;
        // Set in Start so the buttons are blocked from the first frame the popup exists.
        STOP = true;
        mute.stay = true;
    }
	
	// Update is called once per frame
	void Update () {
        if (closing == false)
        {
            if (transform.localScale.x < 1f)
            {
                transform.localScale += new Vector3(3f, 3f, 0) * Time.deltaTime;
            }
        }
        if (closing == true)
        {
            transform.localScale-=new Vector3(3f, 3f, 0) * Time.deltaTime;
            if (transform.localScale.x < 0.1f)
            {
                // The block is lifted only once the shrink has finished, right before the object
                // is destroyed.
                mute.stay = false;
                STOP = false;
                Destroy(gameObject);
            }
        }
    }
}
