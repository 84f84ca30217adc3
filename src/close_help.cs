/*
 * Pins this button near the top-right corner of the camera view and shrinks it while held.
 * Releasing it over the button sets the "tutor" preference to 1, spawns the load object and sets
 * loading.level to 0; leaving the button cancels the press.
 */
using UnityEngine;

public class close_help : MonoBehaviour {
	private Vector2 pos;
	bool exit;
	public GameObject load;//компонент обозначает зелёный фон
		private void Start () {
			pos.x = Screen.width;
			pos.y = Screen.height;
			// Converts the screen's top-right corner to world units, and the next line moves the
			// button 0.35 inward on both axes.
			pos = Camera.main.ScreenToWorldPoint(pos);
			transform.position = new Vector3(pos.x - 0.35f,pos.y - 0.35f,-5f);
		}
		
		private void OnMouseDown(){
		exit = false;
		}
		private void OnMouseDrag(){
		
		if(mute.stay == false && exit == false)
			{if(transform.localScale.x > 0.95f){transform.localScale -= new Vector3(1.2f,1.2f,0)*Time.deltaTime;}}
		
	}
	private void OnMouseUp(){
	if(exit == false){
	PlayerPrefs.SetInt("tutor",1);
	Instantiate(load,load.transform.position,load.transform.rotation);
	loading.level = 0;}
	transform.localScale = new Vector3(1,1,0);
	}
	/// <summary>
	/// Setting exit makes the following OnMouseUp skip the tutor flag and loading.
	/// </summary>
	private void OnMouseExit(){exit = true; transform.localScale = new Vector3(1,1,0);}
}
