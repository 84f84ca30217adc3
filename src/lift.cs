/*
 * A slider handle near the bottom of the screen that scrolls seven background objects sideways.
 * The handle stays between 17% and 83% of screen width. While it is dragged, it follows the
 * pointer and every background moves the opposite way by twice the handle's step. While idle, it
 * follows fon_1 moves made elsewhere at half their size in the opposite direction. The static
 * lift_go is true during a drag inside the range.
 */
using UnityEngine;

public class lift : MonoBehaviour {
    /// <summary>
    /// True from an accepted press until the release.
    /// </summary>
    bool now = false;
    /// <summary>
    /// Grab offset: pointer x minus handle x at the press, so the handle keeps its place under the
    /// pointer instead of jumping to centre on it.
    /// </summary>
    float pos = 0;
    /// <summary>
    /// Last fon_1 x seen by this script. A change while idle means something else scrolled the
    /// backgrounds.
    /// </summary>
    float pos_fon = 0;
    public GameObject fon_1_;
    public GameObject fon_2_;
    public GameObject fon_3_;
    public GameObject fon_4_;
    public GameObject fon_5_;
    public GameObject fon_6_;
    public GameObject fon_7_;
    static public bool lift_go = false;
    /// <summary>
    /// 1 lets the backgrounds move this frame; 0 freezes them.
    /// </summary>
    private int b = 1;
    // Use this for initialization
    void Start () {
        Vector2 pos;
        pos.x = Screen.width * 1.7f / 10;
        pos.y = Screen.height * 0.4f / 10;
        pos = Camera.main.ScreenToWorldPoint(pos);
        transform.position = pos;
        now = false;
        lift_go = false;
        pos_fon = fon_1_.transform.position.x;
    }
	
	// Update is called once per frame
	void Update () {
	    if (now)
        {
            if(transform.position.x >= Camera.main.ScreenToWorldPoint(new Vector2(Screen.width * 1.7f / 10, 0)).x&& transform.position.x <= Camera.main.ScreenToWorldPoint(new Vector2(Screen.width * 8.3f / 10, 0)).x)
            {
                lift_go = true;
                // && binds tighter than ||. The backgrounds move if fon_1 lies between -115% and
                // 17% of screen width, or if the handle lies inside the narrower band from 17.2%
                // to 82.8%.
                if(fon_1_.transform.position.x <=Camera.main.ScreenToWorldPoint(new Vector2(Screen.width * 1.7f / 10, 0)).x && fon_1_.transform.position.x >= Camera.main.ScreenToWorldPoint(new Vector2(Screen.width * -11.5f / 10, 0)).x || transform.position.x >= Camera.main.ScreenToWorldPoint(new Vector2(Screen.width * 1.72f / 10, 0)).x && transform.position.x<=Camera.main.ScreenToWorldPoint(new Vector2(Screen.width * 8.28f / 10, 0)).x)
                {
                    b = 1;
                }
                else
                {
                    b = 0;
                }
                // The step is the new handle x (pointer x minus the grab offset) minus the current
                // handle x, multiplied by 3.3/1.65 = 2. For example, if the handle moves right by
                // 0.5, every background moves left by 1.0.
                fon_1_.transform.position -= new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x - pos - transform.position.x, 0f, 0f)/1.65f* 3.3f* b;
                fon_2_.transform.position -= new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x - pos - transform.position.x, 0f, 0f)/1.65f* 3.3f* b;
                fon_3_.transform.position -= new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x - pos - transform.position.x, 0f, 0f)/1.65f* 3.3f* b;
                fon_4_.transform.position -= new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x - pos - transform.position.x, 0f, 0f)/1.65f* 3.3f* b;
                fon_5_.transform.position -= new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x - pos - transform.position.x, 0f, 0f)/1.65f* 3.3f* b;
                fon_6_.transform.position -= new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x - pos - transform.position.x, 0f, 0f)/1.65f* 3.3f* b;
                fon_7_.transform.position -= new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x - pos - transform.position.x, 0f, 0f)/1.65f* 3.3f* b;
            // The handle moves after the backgrounds, so the step above is taken from its old
            // position.
            transform.position= new Vector2((Camera.main.ScreenToWorldPoint(Input.mousePosition).x  - pos), transform.position.y);
                pos_fon = fon_1_.transform.position.x;
            }
        }
        
        
        
        // Snaps to the right end when the handle passes it, or when it is idle and fon_1 has
        // reached its left limit. The next check does the same for the left end.
        if(transform.position.x > Camera.main.ScreenToWorldPoint(new Vector2(Screen.width * 8.3f / 10, 0)).x|| (!now&&fon_1_.transform.position.x <= Camera.main.ScreenToWorldPoint(new Vector2(Screen.width * -11.5f / 10, 0)).x ))
        transform.position = new Vector3(Camera.main.ScreenToWorldPoint(new Vector2(Screen.width * 8.3f / 10, Screen.height * 0.4f / 10)).x, Camera.main.ScreenToWorldPoint(new Vector2(Screen.width * 8.3f / 10, Screen.height * 0.4f / 10)).y, 0f);
        if (transform.position.x < Camera.main.ScreenToWorldPoint(new Vector2(Screen.width * 1.7f / 10, 0)).x|| (!now && fon_1_.transform.position.x >= Camera.main.ScreenToWorldPoint(new Vector2(Screen.width * 1.7f / 10, 0)).x))
            transform.position = new Vector3(Camera.main.ScreenToWorldPoint(new Vector2(Screen.width * 1.7f / 10, Screen.height * 0.4f / 10)).x, Camera.main.ScreenToWorldPoint(new Vector2(Screen.width * 1.7f / 10, Screen.height * 0.4f / 10)).y, 0f);
        if(now == false)
        {
            if(pos_fon!=fon_1_.transform.position.x)
            {
                if (fon_1_.transform.position.x <= Camera.main.ScreenToWorldPoint(new Vector2(Screen.width * 1.7f / 10, 0)).x && fon_1_.transform.position.x >= Camera.main.ScreenToWorldPoint(new Vector2(Screen.width * -11.5f / 10, 0)).x)
                {
                    // Inverse of the drag ratio: the background step is multiplied by 1.65/3.3 =
                    // 0.5 with the sign flipped. If fon_1 moves from 0 to -2, the handle moves +1.
                    transform.position += (new Vector3(((pos_fon - fon_1_.transform.position.x )/3.3f* 1.65f), 0f,0f));
                    pos_fon = fon_1_.transform.position.x;
                }
            }
        }
    }
    void OnMouseDown()
    {
        // A drag can start only while fon_1.swipe is 0.
        if (fon_1.swipe == 0)
        {
            now = true;
            // Stored once per press and used by every drag frame.
            pos = Camera.main.ScreenToWorldPoint(Input.mousePosition).x - transform.position.x;
        }
    }
    void OnMouseDrag()
    {
        // Shrinks only during an accepted drag, down to 0.9.
        if (transform.localScale.x > 0.9f&&now)
        {
            transform.localScale -= new Vector3(1.2f, 1.2f, 0f) * Time.deltaTime;
        }
    }
    void OnMouseUp()
    {
        // A release after a refused press changes nothing.
        if(now)
        { lift_go = false;
            now = false;
        transform.localScale = new Vector3(1f, 1f, 0f);
        }
    }
}
