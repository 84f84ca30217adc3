/*
 * Fades this object's colour around a loop by moving one channel at a time. A release without
 * leaving stores 3 under "Sphere", and while that holds and sphere_yes.yes_ is false, it spawns
 * the yes_ marker at its position.
 */
using UnityEngine;

public class normal : MonoBehaviour {

	public float a = 1f;
	public float b = 1f;
	public float c = 1f;

	bool exit;

	public GameObject yes_;
	/// <summary>
	/// Clearing the shared flag on start lets a marker be spawned again when "Sphere" is already 3.
	/// </summary>
	void Start () {
		sphere_yes.yes_ = false;
	}
	
	void Update () {
		// Each branch moves one channel at 0.6 per second, so a fall from 1 to below 0.1 takes
		// about 1.5 s before the next branch takes over.
		if(a >= 0.1f&&b > 0.1f&&c > 0.1f)
			a -= 0.6f * Time.deltaTime;
		else if(a < 0.1f&&b >= 0.1f&&c >= 0.9f)
			b -= 0.6f * Time.deltaTime;
		else if(a < 0.9f&&b < 0.1f&&c >= 0.1f)
			a += 0.6f * Time.deltaTime;
		else if(a >= 0.1f&&b < 0.1f&&c >= 0.1f)
			c -= 0.6f * Time.deltaTime;
		else if (a >= 0.1f&&b < 0.9f&&c < 0.1f)
			b += 0.6f * Time.deltaTime;
		else if(a >= 0.1f&&b > 0.1f&&c < 0.1f)
			a -= 0.6f * Time.deltaTime;
		else if(a < 0.1f&&b > 0.1f&&c < 0.9f)
			c += 0.6f * Time.deltaTime;
		
		GetComponent<Renderer>().material.color = new Color(a, b, c);

		if(PlayerPrefs.GetInt("Sphere",0) == 3&&!sphere_yes.yes_)
		{
			Instantiate(yes_, transform.position, transform.rotation);
		}
	}
	void OnMouseDown(){
		exit = false;
	}
	void OnMouseDrag(){
		if(!mute.stay&&!exit&&PlayerPrefs.GetInt("Sphere",0) != 3){
			if(transform.localScale.x > 0.9f){
				transform.localScale -= new Vector3(1.2f, 1.2f, 0) * Time.deltaTime;
			}
		}
	}
	void OnMouseUp(){
		if(!cry_.STOP&&!exit){
			PlayerPrefs.SetInt("Sphere",3);
		}
		transform.localScale = new Vector3(1f, 1f, 0.48f);
	}
	void OnMouseExit() {
		exit = true;
		transform.localScale = new Vector3(1f, 1f, 0.48f);
	}
}
