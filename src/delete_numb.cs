/*
 * Destroys its object on the first frame after a pause ends.
 */
using UnityEngine;

public class delete_numb : MonoBehaviour {
	
	int paused;
	
	void Update () {
		if(Time.timeScale == 0){
			paused = 1;
		}
		
		if(Time.timeScale != 0 && paused == 1){
			Destroy(gameObject);
		}
	}
}
