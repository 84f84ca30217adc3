/*
 * Sells up to four levels of "sharici_pause", kept in PlayerPrefs and talants.sharici_pause, at
 * 250, 500, 750 and 1000. On release the button checks "money" against the price for the current
 * level. If it is covered, the button spawns the sure prompt and sets down; if not, it spawns cry,
 * or funny at exactly 999 on the last step. Update finishes the sale only after the prompt sets
 * the shared sure_obj.buy.
 */
using UnityEngine;

public class sharici_pause_ : MonoBehaviour {

	public GameObject cry;
	public GameObject funny;
	public GameObject sure;

	public static bool down = false;

	bool exit;

	int money;

	/// <summary>
	/// The money used here is the value cached on the last release, so a balance of 800 at level 2
	/// drops to 50 and level 3 is saved; both flags reset so one confirmation buys once.
	/// </summary>
	void Update() {
		//250,500,750,1000
		if (money >= 250 && talants.sharici_pause == 0 && sure_obj.buy && down){
			down = false;
			sure_obj.buy = false;
			money -= 250;
			PlayerPrefs.SetInt("money", money);
			talants.sharici_pause++;
			PlayerPrefs.SetInt("sharici_pause",talants.sharici_pause);
		}
		else if(money >= 500&&talants.sharici_pause == 1 && sure_obj.buy && down){
			down = false;
			sure_obj.buy = false;
			money -= 500;
			PlayerPrefs.SetInt("money", money);
			talants.sharici_pause ++;
			PlayerPrefs.SetInt("sharici_pause", talants.sharici_pause);
		}
		else if(money >= 750&&talants.sharici_pause == 2 && sure_obj.buy && down){
			down = false;
			sure_obj.buy = false;
			money -= 750;
			PlayerPrefs.SetInt("money", money);
			talants.sharici_pause ++;
			PlayerPrefs.SetInt("sharici_pause", talants.sharici_pause);
		}
		else if(money >= 1000&&talants.sharici_pause == 3 && sure_obj.buy && down){
			down = false;
			sure_obj.buy = false;
			money -= 1000;
			PlayerPrefs.SetInt("money",money);
			talants.sharici_pause ++;
			PlayerPrefs.SetInt("sharici_pause",talants.sharici_pause);
		}
	}
	void OnMouseDown(){
		exit = false;
	}
	void OnMouseDrag(){
		if(!mute.stay&&!exit){
			if(transform.localScale.x > 0.95f){
				transform.localScale -= new Vector3(1.2f, 1.2f, 0) * Time.deltaTime;
			}
		}
	}
	void OnMouseUp(){
		// A release that follows leaving the button, or comes while cry_.STOP is set, opens no
		// prompt and only restores the scale.
		if(!exit&&!cry_.STOP){
			money = PlayerPrefs.GetInt("money",0);
			if(money >= 250&&talants.sharici_pause == 0){
				Instantiate(sure, sure.transform.position, sure.transform.rotation);
				down = true;
			}
			else if(money < 250&&talants.sharici_pause == 0){
				Instantiate(cry, cry.transform.position, cry.transform.rotation);
			}
			else if(money >= 500&&talants.sharici_pause == 1){
				Instantiate(sure, sure.transform.position, sure.transform.rotation);
				down = true;
			}
			else if(money <500&&talants.sharici_pause == 1){
				Instantiate(cry, cry.transform.position, cry.transform.rotation);
			}
			else if(money >= 750&&talants.sharici_pause == 2){
				Instantiate(sure, sure.transform.position, sure.transform.rotation);
				down = true;
			}
			else if(money <750&&talants.sharici_pause == 2){
				Instantiate(cry, cry.transform.position, cry.transform.rotation);
			}

			else if(money >= 1000&&talants.sharici_pause == 3){
				Instantiate(sure, sure.transform.position, sure.transform.rotation);
				down = true;
			}
			else if(money <999&&talants.sharici_pause == 3){
				Instantiate(cry, cry.transform.position, cry.transform.rotation);
			}

			else if(money == 999&&talants.sharici_pause == 3){
				Instantiate(funny, funny.transform.position, funny.transform.rotation);
			}
		}
		transform.localScale = new Vector3(1f, 1f, 0f);
	}
	void OnMouseExit() {
		exit = true;
		transform.localScale = new Vector3(1f, 1f, 0f);
	}
}
