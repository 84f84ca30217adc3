/*
 * Puts this object and five box objects on the screen edges in world space, then clones the five
 * boxes and tints this object and the clones. pos_x moves an object to a screen x and keeps its
 * world y. pos_y moves it to a screen y and keeps its world x. The originals are moved before
 * cloning, so each clone appears on top of its original; the originals keep their colours.
 */
using UnityEngine;

public class help_box : MonoBehaviour {
    public GameObject box_2;
    public GameObject box_3;
    public GameObject box_4;
    public GameObject box_5;
    public GameObject box_6;
    /// <summary>
    /// Shared scratch vector. Each call sets only one screen coordinate, so the other values left
    /// from earlier calls also feed the conversion; only the chosen axis of the result is kept.
    /// </summary>
    Vector3 pos;
    float screenW;
    float screenH;
    private void pos_x (GameObject x,float screenW_)
    {
        pos.x = (screenW_);
        pos = Camera.main.ScreenToWorldPoint(pos);
        pos.y = x.transform.position.y;
        pos.z = (0f);
        x.transform.position = pos;
    }

    private void pos_y(GameObject x, float screenH_)
    {
        pos.y = (screenH_);
        pos = Camera.main.ScreenToWorldPoint(pos);
        pos.x = x.transform.position.x;
        pos.z = (0.00001f);
        x.transform.position = pos;
    }

    /// <summary>
    /// Codes 0 to 4 give fixed colours; any other value falls through to the last colour.
    /// </summary>
    private void color (int color,GameObject x)
    {
        if (color==0)
        {
            x.GetComponent<Renderer>().material.color = Color.red;
        }
        else
        
            if(color == 1)
            {
            x.GetComponent<Renderer>().material.color = Color.green;
            }
        else
            if(color == 2)
            {
            x.GetComponent<Renderer>().material.color = new Color(0f,0.64f,1f);
            }
    else
            if (color == 3)
        {
            x.GetComponent<Renderer>().material.color = new Color(1f, 0.82f, 0f);
        }
    else
            if(color == 4)
        {
            x.GetComponent<Renderer>().material.color = Color.white;
        }
    else
        {
            x.GetComponent<Renderer>().material.color = new Color(0.878f, 0, 1f);
        }
     }
	// Use this for initialization
	void Start () {
        // Screen size is read once, so the boxes are placed for the resolution at start.
        screenW = Screen.width;
        screenH = Screen.height;
        // box_2 and box_3 go to the left edge, box_4 to the top, this object and box_6 to the
        // right, and box_5 to the bottom.
        pos_x(box_2,0f);
        pos_x(box_3, 0f);
        pos_y(box_4, screenH);
        pos_x(gameObject, screenW);
        pos_x(box_6, screenW);
        pos_y(box_5, 0f);
        // Clones take the moved positions and the original rotations; only the clones are tinted
        // below.
        GameObject casik_2 = Instantiate(box_2, box_2.transform.position, box_2.transform.rotation) as GameObject;
        GameObject casik_3 = Instantiate(box_3, box_3.transform.position, box_3.transform.rotation) as GameObject;
        GameObject casik_4 = Instantiate(box_4, box_4.transform.position, box_4.transform.rotation) as GameObject;
        GameObject casick_5 = Instantiate(box_5, box_5.transform.position, box_5.transform.rotation) as GameObject;
        GameObject casik_6 = Instantiate(box_6, box_6.transform.position, box_6.transform.rotation) as GameObject;
       
        color(0, gameObject);
        color(4, casik_2);
        color(2, casik_3);
        color(3, casik_4);
        color(1, casick_5);
         color(5, casik_6);
    }
}
