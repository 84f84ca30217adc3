/*
 * Moves a marker along a scripted path and publishes its position in the static pos_pos_pos for
 * other scripts to sample. While go_2 is false, it climbs up-right from (0,-2) at 2 units/s on
 * each axis, then fades and jumps to the origin. After go_2 is set, it moves up-left at full alpha
 * until x reaches -1.2, then fades and destroys itself.
 */
using UnityEngine;

public class line_ : MonoBehaviour {
    static public  Vector2 pos_pos_pos;
    static public bool go_2 = false;
    private float color_a = 1;


    // Use this for initialization
    void Start () {
        go_2 = false;
        transform.position = new Vector2(0, -2);
        pos_pos_pos = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
        if (transform.position.x > 1.89f && !go_2)
        {
            GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, color_a);
            // Alpha loses 1/20 of itself per frame and falls below 0.01 after about 90 frames
            // (0.95^90 ≈ 0.0099).
            color_a -= color_a / 20f;
            if (color_a < 0.01f)
            {
                // pos_pos_pos is not updated here. With y now 0, the climb branch stops, so the
                // marker rests until go_2 is set.
                transform.position = new Vector2(0, 0);
            }
        }
        else
            if (transform.position.x<=1.9f&&!go_2)
        {
            if(transform.position.y!=0)
            {transform.position += new Vector3(2f,2f,0f) * Time.deltaTime;
            pos_pos_pos = transform.position;
                        }
        }
   
        
        if(go_2 && transform.position.x > -1.2f)
        {
                color_a = 1;
                // Tests the quaternion's z component, not an angle: any positive component snaps
                // the rotation to -60 degrees.
                if (transform.rotation.z > 0)
                {
                    transform.rotation = Quaternion.Euler(0, 0, -60);
                }
                GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, color_a);
                transform.position += new Vector3(-1f, 2f, 0f) * Time.deltaTime;
                pos_pos_pos = transform.position;
        }
        else
        
            if(go_2)
        {
            // Same fade as phase one, but ending in Destroy.
            if(transform.position.x <= -1.2f)
            {
                GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, color_a);
                color_a -= color_a / 20f;
                if (color_a < 0.01f)
                {
                    Destroy(gameObject);
                }
            }
        }
    }
}
