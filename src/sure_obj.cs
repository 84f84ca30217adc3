/*
 * Confirms a pending purchase. A release without leaving sets the shared buy flag, which the shop
 * button holding down consumes, and sets cry_.closing. Start clears any stale buy.
 */
using UnityEngine;

public class sure_obj : MonoBehaviour {
	
	public static bool buy = false;
	bool exit;

	void Start () {
		buy = false;
	}

	void OnMouseDown(){
		exit = false;
	}
	void OnMouseDrag(){
		if (!exit) {
			if(transform.localScale.x > 0.95f){
				transform.localScale -= new Vector3(1.2f, 1.2f, 0) * Time.deltaTime;
			}
		}
	}
	void OnMouseUp(){
		if (!exit) {
			cry_.closing = true;
			buy = true;
		}
		transform.localScale = new Vector3(1f, 1f, 0f);
	}
	void OnMouseExit() {
		exit = true;
		transform.localScale = new Vector3(1f, 1f, 0f);
	}
}
