/*
 * Cycles the object's material colour through a loop of hues each frame and lets the player pick
 * it as sphere choice 1. Pressing shrinks it, and releasing without leaving saves 1 under
 * PlayerPrefs "Sphere". While that choice holds and the shared sphere_yes.yes_ flag is false, the
 * yes_ prefab is instantiated every frame at its position.
 */
using UnityEngine;

public class anim : MonoBehaviour
{
	public GameObject yes_;

	public float a = 1f;
	public float b = 1f;
	public float c = 1f;

	bool exit;

	void Start()
	{
		sphere_yes.yes_ = false;
	}

    void Update ()
	{
		// Each branch moves one channel at 0.6 per second. From (1,1,1), a drops below 0.1 in
		// about 1.5 s, then b falls, a rises to 0.9, c falls, b rises, a falls, c rises, and the
		// cycle repeats.
		if(a >= 0.1f && b > 0.1f && c > 0.1f)
      	{
         	a -= 0.6f * Time.deltaTime;
      	}
      	else if(a < 0.1f && b >= 0.1f && c >= 0.9f)
      	{
         	b -= 0.6f * Time.deltaTime;
     	}
      	else if(a < 0.9f && b < 0.1f && c >= 0.1f)
      	{
       		a += 0.6f * Time.deltaTime;
      	}
      	else if(a >= 0.1f && b < 0.1f && c >= 0.1f)
      	{
        	c -= 0.6f * Time.deltaTime;
      	}
      	else if(a >= 0.1f && b < 0.9f && c < 0.1f)
      	{
         	b += 0.6f * Time.deltaTime;
      	}
      	else if(a >= 0.1f && b > 0.1f && c < 0.1f)
      	{
         	a -= 0.6f * Time.deltaTime;
      	}
      	else if(a < 0.1f && b > 0.1f && c < 0.9f)
      	{
         	c += 0.6f * Time.deltaTime;
      	}

		GetComponent<Renderer>().material.color = new Color(a, b, c);

		if (PlayerPrefs.GetInt ("Sphere", 0) == 1 && sphere_yes.yes_ == false) {
			Instantiate (yes_,transform.position, transform.rotation);
		}
    }

	void OnMouseDown() 
	{
		exit = false;
	}

	void OnMouseDrag() 
    {
		// Shrinking stops once x scale is at most 0.9, and it is skipped when this sphere is
		// already the saved choice.
		if (mute.stay == false && exit == false && PlayerPrefs.GetInt ("Sphere", 0) != 1) {
			if (transform.localScale.x > 0.9f) {
				transform.localScale -= new Vector3 (1.2f, 1.2f, 0)* Time.deltaTime;
			}
		}
	}

	void OnMouseUp()
	{
		if(cry_.STOP == false && exit == false) {
			
			PlayerPrefs.SetInt ("Sphere", 1);

		}

		transform.localScale = new Vector3 (1f, 1f, 0);

	}

	void OnMouseExit()
	{
		// Marks the press as abandoned so OnMouseUp does not save the choice.
		exit = true;

		transform.localScale = new Vector3 (1f, 1f, 0);
	}
}
