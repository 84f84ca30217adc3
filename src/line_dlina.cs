/*
 * Sells up to four levels stored under "line_dlina" and in talants.line_dlina, at prices of 250,
 * 500, 750 and 1000 for levels 0 to 3. A release over the button reads "money" and spawns sure and
 * sets down when the price is covered, or spawns cry (funny at exactly 999 on the last step) when
 * it is not. The sale happens later in Update, once the confirmation object sets sure_obj.buy.
 * That flag is shared, and down ties it to this button.
 */
using UnityEngine;

public class line_dlina : MonoBehaviour {
	
	public GameObject cry;
	public GameObject funny;
	public GameObject sure;

	public static bool down = false;

	bool exit;

	int money;

	/// <summary>
	/// Spends the balance cached by the last OnMouseUp, so a 600 balance at level 1 is saved as
	/// 100, with level 2. Both flags are cleared here, so one confirmation buys a single level.
	/// </summary>
	void Update () {
		//250,500,750,1000
		if(money >= 250&&talants.line_dlina == 0&&sure_obj.buy&&down){
			down = false;
			sure_obj.buy = false;
			money -= 250;
			PlayerPrefs.SetInt("money",money);
			talants.line_dlina ++;
			PlayerPrefs.SetInt("line_dlina",talants.line_dlina);
		}
		else if(money >= 500&&talants.line_dlina == 1&&sure_obj.buy&&down){
			down = false;
			sure_obj.buy = false;
			money -= 500;
			PlayerPrefs.SetInt("money",money);
			talants.line_dlina ++;
			PlayerPrefs.SetInt("line_dlina",talants.line_dlina);
		}
		else if(money >= 750&&talants.line_dlina == 2&&sure_obj.buy&&down){
			down = false;
			sure_obj.buy = false;
			money -= 750;
			PlayerPrefs.SetInt("money",money);
			talants.line_dlina ++;
			PlayerPrefs.SetInt("line_dlina",talants.line_dlina);
		}
		else if(money >= 1000&&talants.line_dlina == 3&&sure_obj.buy&&down){
			down = false;
			sure_obj.buy = false;
			money -= 1000;
			PlayerPrefs.SetInt("money",money);
			talants.line_dlina ++;
			PlayerPrefs.SetInt("line_dlina",talants.line_dlina);
		}
	}

	void OnMouseDown(){
		exit = false;
	}
	/// <summary>
	/// While the button is held it shrinks at 1.2 per second, until its x scale falls to 0.95 or
	/// just under. Leaving the button sets exit, which stops the shrinking and cancels the release.
	/// </summary>
	void OnMouseDrag(){
		if(!mute.stay&&!exit){
			if(transform.localScale.x > 0.95f){
				transform.localScale -= new Vector3(1.2f, 1.2f, 0) * Time.deltaTime;
			}
		}
	}
	void OnMouseUp(){
		if(!exit&&!cry_.STOP){
			money = PlayerPrefs.GetInt("money",0);
			if(money >= 250&&talants.line_dlina == 0){
				Instantiate(sure, sure.transform.position, sure.transform.rotation);
				down = true;
			}
			else if(money < 250&&talants.line_dlina == 0){
				Instantiate(cry, cry.transform.position, cry.transform.rotation);
			}
			else if(money >= 500&&talants.line_dlina == 1){
				Instantiate(sure, sure.transform.position, sure.transform.rotation);
				down = true;
			}
			else if(money <500&&talants.line_dlina == 1){
				Instantiate(cry, cry.transform.position, cry.transform.rotation);
			}
			else if(money >= 750&&talants.line_dlina == 2){
				Instantiate(sure, sure.transform.position, sure.transform.rotation);
				down = true;
			}
			else if(money <750&&talants.line_dlina == 2){
				Instantiate(cry, cry.transform.position, cry.transform.rotation);
			}

			else if(money >= 1000&&talants.line_dlina == 3){
				Instantiate(sure, sure.transform.position, sure.transform.rotation);
				down = true;
			}
			else if(money <999&&talants.line_dlina == 3){
				Instantiate(cry, cry.transform.position, cry.transform.rotation);
			}

			else if(money == 999&&talants.line_dlina == 3){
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
