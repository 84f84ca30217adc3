/*
 * Buy button for the four-step sharici_speed upgrade, which costs 250, 500, 750 and 1000 at levels
 * 0 to 3. On release it reads the saved money. If that covers the price, it spawns the sure prefab
 * and arms the static down flag; if not, it spawns cry, or funny at exactly 999 on level 3. Update
 * then waits for sure_obj.buy, and when both flags are set it deducts the price, raises
 * talants.sharici_speed and saves both to PlayerPrefs. Moving the pointer off the button cancels
 * the press.
 */
using UnityEngine;

public class sharici_speed : MonoBehaviour {
	public GameObject cry;
	public GameObject funny;
	public GameObject sure;
	/// <summary>
	/// Cached balance that is refreshed only in OnMouseUp, so Update deducts from the copy read at
	/// the last click before saving it.
	/// </summary>
	private int money;
	public static bool down;
	private bool exit;
	
	// Update is called once per frame
	void Update () {
		// Both flags are cleared first, so each confirmation runs the purchase once. For example,
		// money 600 at level 1 leaves 100 and moves to level 2.
		if( money >= 250 && talants.sharici_speed == 0 && sure_obj.buy && down ) {
			down = false;
			sure_obj.buy = false;
			money -= 250;
			PlayerPrefs.SetInt( "money" , money );
			talants.sharici_speed++;
			PlayerPrefs.SetInt("sharici_speed" , talants.sharici_speed);
		}else if( money >= 500 && talants.sharici_speed == 1 && sure_obj.buy && down ) {
			down = false;
			sure_obj.buy = false;
			money -= 500;
			PlayerPrefs.SetInt( "money" , money );
			talants.sharici_speed++;
			PlayerPrefs.SetInt("sharici_speed" , talants.sharici_speed);
		}else if( money >= 750 && talants.sharici_speed == 2 && sure_obj.buy && down ) {
			down = false;
			sure_obj.buy = false;
			money -= 750;
			PlayerPrefs.SetInt( "money" , money );
			talants.sharici_speed++;
			PlayerPrefs.SetInt("sharici_speed" , talants.sharici_speed);
		}else if( money >= 1000 && talants.sharici_speed == 3 && sure_obj.buy && down ) {
			down = false;
			sure_obj.buy = false;
			money -= 1000;
			PlayerPrefs.SetInt( "money" , money );
			talants.sharici_speed++;
			PlayerPrefs.SetInt("sharici_speed" , talants.sharici_speed);
		}
	}
	void OnMouseDown() {
		exit = false;
	}
	void OnMouseDrag() {
		// Shrinks the button while it is held, at 1.2 per second, until it reaches about 0.95.
		if(mute.stay == false && exit == false) {
			if (transform.localScale.x > 0.95f) {
				transform.localScale -= new Vector3(1.2f, 1.2f, 0) * Time.deltaTime;
			}
		}
	}
	void OnMouseUp() {
		if( exit == false && cry_.STOP == false ) {
			money = PlayerPrefs.GetInt( "money" , 0 );
			if (money >= 250 && talants.sharici_speed == 0) {
				Instantiate(sure, sure.transform.position, sure.transform.rotation);
				down = true;  
			} else if(money < 250 && talants.sharici_speed == 0) {
				Instantiate(cry, cry.transform.position, cry.transform.rotation);
			}else if(money >= 500 && talants.sharici_speed == 1) {
				Instantiate(sure, sure.transform.position, sure.transform.rotation);
				down = true;
			} else if(money < 500 && talants.sharici_speed == 1) {
				Instantiate(cry, cry.transform.position, cry.transform.rotation);
			}else if(money >= 750 && talants.sharici_speed == 2) {
				Instantiate(sure, sure.transform.position, sure.transform.rotation);
				down = true;
			} else if(money < 750 && talants.sharici_speed == 2) {
				Instantiate(cry, cry.transform.position, cry.transform.rotation);
			}else if(money >= 1000 && talants.sharici_speed == 3) {
				Instantiate(sure, sure.transform.position, sure.transform.rotation);
				down = true;
			} else if( money < 999 && talants.sharici_speed == 3) {
				Instantiate(cry, cry.transform.position, cry.transform.rotation);
			} else if( money == 999 && talants.sharici_speed == 3) {
				Instantiate(funny, funny.transform.position, funny.transform.rotation);
			}
		}
		transform.localScale = new Vector3(1, 1, 0);
	}
	void OnMouseExit() {
		exit = true;
		transform.localScale = new Vector3(1, 1, 0);
	}
}
