/*
 * Runs the same colour cycle and press-to-select flow as anim, but for choice 2 under PlayerPrefs
 * "Sphere". Its scale shrinks only down to 0.86 and returns to 0.96 on release or exit.
 */
using UnityEngine;

public class metal : MonoBehaviour
{
	public GameObject yes_;

	public float a = 1f;
	public float b = 1f;
	public float c = 1f;

	bool exit;

	void Start()
	{
		// Clearing the shared flag lets Update spawn yes_ while this sphere is the saved choice.
		sphere_yes.yes_ = false;
	}

    void Update ()
	{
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
		// While "Sphere" is 2 and the flag stays false, a new yes_ copy is created on every frame.
		if (PlayerPrefs.GetInt ("Sphere", 0) == 2 && sphere_yes.yes_ == false) {
			Instantiate (yes_, transform.position, transform.rotation);
		}
    }

	void OnMouseDown() 
	{
		exit = false;
	}

	void OnMouseDrag() 
    {
		if (mute.stay == false && exit == false && PlayerPrefs.GetInt ("Sphere", 0) != 2) {
			// The 0.86 floor sits below the 0.96 resting scale, so a press can shrink the sphere
			// by about 0.1 before shrinking stops.
			if (transform.localScale.x > 0.86f) {
				transform.localScale -= new Vector3 (1.2f, 1.2f, 0)* Time.deltaTime;
			}
		}
	}

	void OnMouseUp()
	{
		if(cry_.STOP == false && exit == false) {

			PlayerPrefs.SetInt ("Sphere", 2);

		}

		transform.localScale = new Vector3 (0.96f, 0.96f, 0.96f);
	}

	void OnMouseExit()
	{
		// Prevents a later release from saving choice 2 after the pointer left the sphere.
		exit = true;

		transform.localScale = new Vector3 (0.96f, 0.96f, 0.96f);
	}
}
