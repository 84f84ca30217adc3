/*
 * Second card of the sliding row, laid out one slot to the right of fon_1. It has the same
 * pointer-following drag, release glide and snap to the nearest of five slot x positions. It does
 * not write swipe itself; it reads fon_1.swipe both to decide whether to glide and to allow taps.
 * A tap without dragging saves it as background choice 2. A purchase block subtracts 500 from
 * money_ and unlocks the card when sure_obj.buy and down are both set.
 */
using UnityEngine;

/// <summary>
/// Second card; movement depends on fon_1.swipe, so the two cards stay in step only while fon_1 exists.
/// </summary>
public class fon_2 : MonoBehaviour {
	
	float screenW;
	float screenH;
	
	public GameObject yes_;
	public GameObject cry;
	public GameObject sure;
	public GameObject no_;
	
	int money_;
	
	BoxCollider2D collider;

	
	Vector2 pos;
	Vector2 pos_transform;
	bool dopysk = false;
	/// <summary>
	/// Must be true together with sure_obj.buy for the purchase block in Update to run.
	/// </summary>
	bool down = false;
	bool exit = false;
	
	float speed = 0.01f;
	/// <summary>
	/// Multiplier on the pointer's screen x; it grows by 0.0001 per dragging frame up to 1.2 and
	/// resets on release.
	/// </summary>
	float progress = 1.01f;
	
	
	Vector2 pos_pos = cube_fon.pos_mouse;
	
	
	void Start() {
		screenW = Screen.width;
		screenH = Screen.height;
		
		collider = gameObject.GetComponent<BoxCollider2D>();
		// A saved "fon_2" of 1 gives the full-size collider at load; the purchase block applies
		// the same size.
		if(PlayerPrefs.GetInt("fon_2",0) == 1){
			collider.offset = new Vector2(0f,0f); collider.size = new Vector2(5.072464f,8.695652f);
		}
		
		
		// The card starts at screen point (0.5 × width, 0.22 × height), which is its rightmost
		// slot.
		Vector2 pos = new Vector2(screenW * 5/ 10 , screenH * 2.2f/ 10 );
		pos = Camera.main.ScreenToWorldPoint(pos);
		transform.position = pos;
		
	}
	float speed_2 = 0.01f;
	
	void Update () {
		// While this card is the saved choice and yes.yes_ is false, a yes_ copy is spawned here
		// on each such frame.
		if(PlayerPrefs.GetInt("fon",0) == 2 && yes.yes_ == false){
			Instantiate(yes_, transform.position, transform.rotation);			
		}	
		
		if(cube_fon.yes == true){
			speed_2 = 0.01f;
			
			// Until the drag begins, the press point and the card's start are re-recorded as the
			// drag's origin.
			if(dopysk == false){
				pos_pos = cube_fon.pos_mouse;
				pos_transform = transform.position;
				
				
			}
			
			
			// A drag starts after more than 0.15 world units of horizontal pointer travel, then
			// continues without that test.
			if (Mathf.Abs(cube_fon.pos_mouse.x - Camera.main.ScreenToWorldPoint(Input.mousePosition).x)>0.15f || dopysk == true) 
			{	
				
				
				// Target screen x = start x + progress × pointer x − press x, converted back to
				// world x with y unchanged.
				transform.position = Vector2.MoveTowards (transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(Camera.main.WorldToScreenPoint(pos_transform).x + progress*Input.mousePosition.x - Camera.main.WorldToScreenPoint(cube_fon.pos_mouse).x,0)).x , transform.position.y), speed);
				pos_pos = Camera.main.ScreenToWorldPoint(progress*Input.mousePosition);
				
				dopysk = true;
				if(speed < 0.1f){
					speed += 0.01f;
				}
				
				if(progress<1.2f){
					progress += 0.0001f ;
					
				}
				
				
				
			} 
		}
		
		if(cube_fon.yes == false && lift.lift_go == false){
			
			
			// Releasing clears the drag state, so the next press starts from speed 0.01 and
			// progress 1.01 again.
			dopysk = false;
			speed = 0.01f;
			progress = 1.01f;
			
			// Glide after release is gated on fon_1.swipe, not on a flag of this card's own.
			if(fon_1.swipe == 1 && Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint (new Vector2 ( Camera.main.WorldToScreenPoint(pos_transform).x + Camera.main.WorldToScreenPoint(pos_pos).x - Camera.main.WorldToScreenPoint(cube_fon.pos_mouse).x,0)).x ) >0.1f ){
				transform.position = Vector2.MoveTowards (transform.position, new Vector2(Camera.main.ScreenToWorldPoint (new Vector2 ( Camera.main.WorldToScreenPoint(pos_transform).x + Camera.main.WorldToScreenPoint(pos_pos).x - Camera.main.WorldToScreenPoint(cube_fon.pos_mouse).x,0)).x , transform.position.y), 0.1f);
			}
			else{
				
				
				//2
				if(Mathf.Abs (transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * -8.2f/10 , 0 )).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f/10 , 0 )).x || transform.position.x < Camera.main.ScreenToWorldPoint(new Vector2(screenW * -8.2f/10 , 0 )).x ){
					// speed_2 restarts at 0.01 on each press and rises by 0.06 per unscaled second
					// to about 0.06; the inner slots use 0.02.
					transform.position = Vector2.MoveTowards (transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * -8.2f/10 , 0 )).x , transform.position.y), speed_2 );
					
					if(speed_2 <0.06f){
						speed_2 = speed_2 + 0.06f * Time.unscaledDeltaTime;
					}
				}
				//3
				else if(Mathf.Abs (transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * -4.9f/10 , 0 )).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f/10 , 0 )).x){
					transform.position = Vector2.MoveTowards (transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * -4.9f/10 , 0 )).x , transform.position.y), 0.02f );
					
				}
				else if(Mathf.Abs (transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * -1.6f/10 , 0 )).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f/10 , 0 )).x){
					transform.position = Vector2.MoveTowards (transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * -1.6f/10 , 0 )).x , transform.position.y), 0.02f );
					
				}
				else if(Mathf.Abs (transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * 1.7f/10 , 0 )).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f/10 , 0 )).x){
					transform.position = Vector2.MoveTowards (transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * 1.7f/10 , 0 )).x , transform.position.y), 0.02f );
					
				}
				else if(Mathf.Abs (transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * 5/10 , 0 )).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f/10 , 0 )).x || transform.position.x > Camera.main.ScreenToWorldPoint(new Vector2(screenW * 5/10 , 0 )).x){
					transform.position = Vector2.MoveTowards (transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * 5/10 , 0 )).x , transform.position.y), speed_2 );
					
					if(speed_2 <0.06f){
						speed_2 = speed_2 + 0.06f * Time.unscaledDeltaTime;
					}
				}
				
			}
		}
		
		
		
		// Both flags are cleared first, so the purchase runs once per time they are both set. The
		// new money_ is saved under "money", and the card is marked as owned under "fon_2".
		if(sure_obj.buy == true && down == true){
			down = false;
			sure_obj.buy = false;
			money_ = money_ - 500;
			PlayerPrefs.SetInt("money",money_);
			PlayerPrefs.SetInt("fon_2",1);
			collider.offset = new Vector2(0f,0f); collider.size = new Vector2(5.072464f,8.695652f);
		}
		
		
	}
	
	void OnMouseUp () {
		if(cry_.STOP == false){
		if(exit == false){
			// A tap selects background 2 only if this card was not dragged and fon_1 reports the
			// row at rest.
			if(dopysk == false && fon_1.swipe == 0){
				
				PlayerPrefs.SetInt("fon",2);
			}
		}
		}
		// The pressed shrink is undone on every release, even while cry_.STOP is set, as in fon_1.
		transform.localScale = new Vector3(0.29f,0.3004f,0f);
	}
	
	void OnMouseDown () {
		exit = false;
	}
	
	void OnMouseDrag () {
		if(cube_fon.yes == true && exit == false){
			if(PlayerPrefs.GetInt("fon",0) != 2){
				// While held and not the saved choice, the card shrinks by 1 per second until its
				// x scale reaches 0.27.
				if(transform.localScale.x > 0.27f){
					transform.localScale -= new Vector3(1f,1f,0f) * Time.deltaTime ;
					
				}
			}
		}
		
	}
	
	
}
