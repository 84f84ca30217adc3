/*
 * Shows this sprite at sorting order 2 once the level stored under the key chosen by numder (1, 2
 * or 3) rises above 0, and at -2 while it is 0 or unset, since each read here defaults to 0.
 */
using UnityEngine;

public class one : MonoBehaviour {

	public int numder;

	void Update(){
		if(numder == 1&&PlayerPrefs.GetInt("sharici_pause",0) == 0){
			GetComponent<SpriteRenderer>().sortingOrder = -2;
		}
		else if(numder == 1&&PlayerPrefs.GetInt("sharici_pause",0) > 0){
			GetComponent<SpriteRenderer>().sortingOrder = 2;
		}
		else if(numder == 2&&PlayerPrefs.GetInt("line_dlina",0) == 0) {
			GetComponent<SpriteRenderer>().sortingOrder = -2;
		}
		else if(numder == 2&&PlayerPrefs.GetInt("line_dlina",0) > 0){
			GetComponent<SpriteRenderer>().sortingOrder = 2;
		}
		else if(numder == 3&&PlayerPrefs.GetInt("sharici_speed",0) == 0) {
			GetComponent<SpriteRenderer>().sortingOrder = -2;
		}
		else if(numder == 3&&PlayerPrefs.GetInt("sharici_speed",0) > 0){
			GetComponent<SpriteRenderer>().sortingOrder = 2;
		}
	}
}
