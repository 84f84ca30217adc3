using UnityEngine;

/// <summary>
/// Full-width strip behind the cards that records where a press started; the cards read pos_mouse
/// and yes as shared static state.
/// </summary>
public class cube_fon : MonoBehaviour {
	
	public static Vector3 pos_mouse = new Vector2(0f,0f);
	public static bool yes = false; 
	
	
	void Start () {
		float screenW = Screen.width;
		float screenH=Screen.height;
		// Screens at least 0.61 wide per unit of height get the strip stretched by 10/9 on x only;
		// run once, so a later resize keeps the old scale.
		if(screenW/screenH>=0.61f){
			transform.localScale =  new Vector3( transform.localScale.x * 10 / 9 , transform.localScale.y, transform.localScale.z );
		}
	}
	
	void OnMouseDown () {
		if(cry_.STOP == false){
			// A press only starts a swipe once fon_1.swipe is 0, that is, after the cards have settled
			// on a slot.
			if(fon_1.swipe == 0){
				pos_mouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				yes = true;  
			}
		}
	}
	
	void OnMouseUp () {
		if(cry_.STOP == false){
		yes = false;
		}
	}
}
