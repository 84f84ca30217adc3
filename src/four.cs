/*
 * Gives this sprite sorting order 2 once the level stored under the key picked by numder (1, 2 or
 * 3) reaches 4 or more, and -2 below that; any other numder leaves the order as it is.
 */
using UnityEngine;

public class four : MonoBehaviour {
	
	public int numder;

	void Update(){
		if(numder == 1&&PlayerPrefs.GetInt("sharici_pause",0) < 4){
			GetComponent<SpriteRenderer>().sortingOrder = -2;
		}
		else if(numder == 1&&PlayerPrefs.GetInt("sharici_pause",0) > 3){
			GetComponent<SpriteRenderer>().sortingOrder = 2;
		}
		else if(numder == 2&&PlayerPrefs.GetInt("line_dlina",0) < 4) {
			GetComponent<SpriteRenderer>().sortingOrder = -2;
		}
		else if(numder == 2&&PlayerPrefs.GetInt("line_dlina",0) > 3){
			GetComponent<SpriteRenderer>().sortingOrder = 2;
		}
		else if(numder == 3&&PlayerPrefs.GetInt("sharici_speed",0) < 4) {
			GetComponent<SpriteRenderer>().sortingOrder = -2;
		}
		else if(numder == 3&&PlayerPrefs.GetInt("sharici_speed",0) > 3){
			GetComponent<SpriteRenderer>().sortingOrder = 2;
		}
	}
}
