/*
 * A card that slides sideways, following the pointer while the screen is held. On release it
 * glides, then snaps to the nearest of five slot x positions. Tapping it without dragging saves it
 * as background choice 1. It drives the shared static swipe: 1 while dragging or gliding, 2 while
 * settling, and 0 once resting exactly on a slot. Input comes through cube_fon's static press flag
 * and press point, and settling runs only while lift.lift_go is false.
 */
using UnityEngine;

public class fon_1 : MonoBehaviour {
	
	
	float screenW;
	float screenH;
	
	public GameObject yes_;
	public GameObject no_;
	
	int money_;
	
	BoxCollider2D collider;
	

	
	Vector2 pos;
	Vector2 pos_transform;
	bool dopysk = false;
	/// <summary>
	/// Shared swipe state, read by fon_2 and by cube_fon before a press may start a new swipe.
	/// </summary>
	public static int swipe;
	bool exit = false;
	
	/// <summary>
	/// Drag step per frame. It grows by 0.01 on each dragging frame up to a 0.1 cap and resets on
	/// release.
	/// </summary>
	float speed = 0.01f;
	/// <summary>
	/// Multiplier on the pointer's screen x, so the card travels slightly further than the pointer.
	/// It grows by 0.0001 per dragging frame up to 1.2.
	/// </summary>
	float progress = 1.01f;
	
	
	/// <summary>
	/// Last pointer point during a drag, scaled by progress; after release it fixes where the glide
	/// ends.
	/// </summary>
	Vector2 pos_pos = cube_fon.pos_mouse;
	
	
	void Start() { 
		screenW = Screen.width;
		screenH = Screen.height;
		yes.yes_ = false;
		collider = gameObject.GetComponent<BoxCollider2D>();
		
		if(PlayerPrefs.GetInt("fon_1",0) == 1){
			collider.offset = new Vector2(0f,0f); 
			collider.size = new Vector2(6.521739f,11.5942f);
		}
		
		
		
		// The card starts at screen point (0.17 × width, 0.22 × height), which is the same x as
		// the rightmost of its five slots.
		Vector2 pos = new Vector2(screenW * 1.7f/ 10 , screenH * 2.2f/ 10 );
		pos = Camera.main.ScreenToWorldPoint(pos);
		transform.position = pos;
		
	}
	float speed_2 = 0.01f;
	
	void Update () {
		
		// While this card is the saved choice and yes.yes_ is false, a yes_ copy is spawned at the
		// card on each such frame.
		if(PlayerPrefs.GetInt("fon",0) == 1 && yes.yes_ == false){
			Instantiate(yes_, transform.position, transform.rotation);			
		}		
		
		if(cube_fon.yes == true){
			speed_2 = 0.01f;
			// Until the drag begins, the press point and the card's start position are re-recorded
			// each frame as the drag's origin.
			if(dopysk == false){
				pos_pos = cube_fon.pos_mouse;
				pos_transform = transform.position;
				
			}
			
			
			// A drag starts only after the pointer moves more than 0.15 world units along x from
			// the press point; once dopysk is set, the drag continues without this test.
			if (Mathf.Abs(cube_fon.pos_mouse.x - Camera.main.ScreenToWorldPoint(Input.mousePosition).x)>0.15f || dopysk == true) 
			{	
				
				
				// Target screen x = start x + progress × pointer x − press x. For example, start
				// 200, press 500, pointer 400 and progress 1.01 give 200 + 404 − 500 = 104, which
				// is converted back to world x with y kept.
				transform.position = Vector2.MoveTowards (transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(Camera.main.WorldToScreenPoint(pos_transform).x + progress*Input.mousePosition.x - Camera.main.WorldToScreenPoint(cube_fon.pos_mouse).x,0)).x , transform.position.y), speed);
				pos_pos = Camera.main.ScreenToWorldPoint(progress*Input.mousePosition);
				
				
				
				swipe = 1;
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
			
			speed = 0.01f;
			progress = 1.01f;
			dopysk = false;
			
			// After a release with swipe 1, the card keeps gliding at 0.1 per frame toward the
			// last drag target until it is within 0.1 of it.
			if(swipe==1 && Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint (new Vector2 ( Camera.main.WorldToScreenPoint(pos_transform).x + Camera.main.WorldToScreenPoint(pos_pos).x - Camera.main.WorldToScreenPoint(cube_fon.pos_mouse).x,0)).x ) >0.1f ){
				transform.position = Vector2.MoveTowards (transform.position, new Vector2(Camera.main.ScreenToWorldPoint (new Vector2 ( Camera.main.WorldToScreenPoint(pos_transform).x + Camera.main.WorldToScreenPoint(pos_pos).x - Camera.main.WorldToScreenPoint(cube_fon.pos_mouse).x,0)).x , transform.position.y), 0.1f);
			}
			else{
				// swipe is 2 while the card settles; the test below sets it to 0.
				swipe=2;
				
				// Exact float equality, so swipe is 0 only when MoveTowards has landed precisely on a
				// slot x; until then taps are ignored.
				if(transform.position.x == Camera.main.ScreenToWorldPoint(new Vector2(screenW * -11.5f/10 , 0 )).x || transform.position.x == Camera.main.ScreenToWorldPoint(new Vector2(screenW * 1.7f/10 , 0 )).x || transform.position.x == Camera.main.ScreenToWorldPoint(new Vector2(screenW * -8.2f/10 , 0 )).x || transform.position.x == Camera.main.ScreenToWorldPoint(new Vector2(screenW * -4.9f/10 , 0 )).x || transform.position.x == Camera.main.ScreenToWorldPoint(new Vector2(screenW * -1.6f/10 , 0 )).x  ){
					swipe = 0;
				}
				
				// The card snaps to the first slot, in this order, whose distance is within the
				// world x of screen point 0.665 × width; the two outer slots also take any card
				// that has gone past them.
				if(Mathf.Abs (transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * -11.5f/10 , 0 )).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f/10 , 0 )).x || transform.position.x < Camera.main.ScreenToWorldPoint(new Vector2(screenW * -11.5f/10 , 0 )).x  ){
                    // The outer slots move at speed_2, which restarts at 0.01 on each press and
                    // rises by 0.06 per unscaled second to about 0.06; the inner slots use a fixed
                    // 0.02.
                    transform.position = Vector2.MoveTowards (transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * -11.5f/10 , 0 )).x , transform.position.y), speed_2 );
					
					if(speed_2 <0.06f){
						speed_2 = speed_2 + 0.06f * Time.unscaledDeltaTime;
					}
				}
				
				//2
				else if(Mathf.Abs (transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * -8.2f/10 , 0 )).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f/10 , 0 )).x){
					transform.position = Vector2.MoveTowards (transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * -8.2f/10 , 0 )).x , transform.position.y), 0.02f );
					
				}
				//3
				else if(Mathf.Abs (transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * -4.9f/10 , 0 )).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f/10 , 0 )).x){
					transform.position = Vector2.MoveTowards (transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * -4.9f/10 , 0 )).x , transform.position.y), 0.02f );
					
				}
				else if(Mathf.Abs (transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * -1.6f/10 , 0 )).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f/10 , 0 )).x){
					transform.position = Vector2.MoveTowards (transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * -1.6f/10 , 0 )).x , transform.position.y), 0.02f );
					
				}
				else if(Mathf.Abs (transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * 1.7f/10 , 0 )).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f/10 , 0 )).x || transform.position.x > Camera.main.ScreenToWorldPoint(new Vector2(screenW * 1.7f/10 , 0 )).x){
					transform.position = Vector2.MoveTowards (transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * 1.7f/10 , 0 )).x , transform.position.y), speed_2 );
					
					if(speed_2 <0.06f){
						speed_2 = speed_2 + 0.06f * Time.unscaledDeltaTime;
					}
				}
				
				
			}
		}
	}
	
	void OnMouseUp () {
		if(cry_.STOP == false){
		if(exit == false){
					// A tap selects this background only when no drag started and the cards are
					// resting.
					if(dopysk == false && swipe == 0){
					
					PlayerPrefs.SetInt("fon",1);
					}
				}
		}
		// Scale is restored on every release, which undoes the shrink from OnMouseDrag.
		transform.localScale = new Vector3(0.29f,0.3004f,0f);
	}
	
	void OnMouseDown () {
		exit = false;
	}

	void OnMouseDrag () {
		if(cube_fon.yes == true && exit == false){
			if(PlayerPrefs.GetInt("fon",0) != 1){
				// While held and not already selected, the card shrinks by 1 per second on x and y
				// until x drops to 0.27.
				if(transform.localScale.x > 0.27f){
					transform.localScale -= new Vector3(1f,1f,0f) * Time.deltaTime ;
					
				}
			}
		}
		
	}
	
	
}
