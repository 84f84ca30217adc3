/*
 * Sets the shared yes_ flag while alive, and destroys itself, clearing the flag, once the stored
 * "Sphere" value changes.
 */
using UnityEngine;

public class sphere_yes : MonoBehaviour {
	
	int selected;

	public static bool yes_;

	GameObject fon;

	void Start () {
		yes_ = true;
		selected = PlayerPrefs.GetInt("Sphere", 0);
	}
	
	void Update () {
		if(PlayerPrefs.GetInt("Sphere",0) != selected){
			yes_ = false;
			Destroy (gameObject);
		}
	}
}
