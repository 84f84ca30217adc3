/*
 * Grows this object every frame unless paused, and keeps the static boom flag true while an "s1"
 * collider is inside its trigger.
 */
using UnityEngine;

public class game_help_bom : MonoBehaviour {
	private CircleCollider2D collider;
	public static bool boom;
	public float a;	
	
	private void Start () {
	boom = false;
	collider = gameObject.GetComponent<CircleCollider2D>();
	transform.localScale = new Vector3(1,1,0);
	}
	private void Update () {
	if(sphere_boom.pause == false){
	// Growth per second is 37 divided by game_help_boom.boom, so a boom of 3 adds about 12.3 per
	// second.
	a = ((18.5f/game_help_boom.boom)*Time.deltaTime)*2;
	transform.localScale += new Vector3(a,a,0);}
	}
		
	private void OnTriggerEnter2D(Collider2D col){
	if(col.gameObject.tag == "s1"){boom = true;}
	}
	private void OnTriggerExit2D(Collider2D col){
	if(col.gameObject.tag == "s1"){boom = false;}//для проверки
	}
}
