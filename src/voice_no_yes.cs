using UnityEngine;

/// <summary>
/// Mute toggle for the main camera's AudioSource, paired with the slider knob in voic. Each frame
/// it shows the yes or no sprite depending on whether volume is above 0, and saves that state as a
/// 0/1 flag under "voise_no_yes". A click, cancelled if the pointer leaves, either mutes while
/// storing the current volume under "voice" or restores the stored volume, and moves the knob to
/// match.
/// </summary>
public class voice_no_yes : MonoBehaviour {
	public Sprite no;
	public Sprite yes;
	public GameObject voic;
	private bool exit;

	// Update is called once per frame
	void Update () {
		if (Camera.main.GetComponent<AudioSource> ().volume > 0) {
			GetComponent<SpriteRenderer>().sprite = yes;
		} else {
			GetComponent<SpriteRenderer>().sprite = no;
		}if(Camera.main.GetComponent<AudioSource>().volume == 0) {
			PlayerPrefs.SetInt("voise_no_yes" , 0);
		} else { 
			PlayerPrefs.SetInt("voise_no_yes" , 1);
		}
	}
	void OnMouseDown() {
		exit = false;
	}
	void OnMouseDrag() {
		if (exit == false) {
			if(transform.localScale.x > 0.95f) {
				// Uses unscaled time so the press animation still runs when Time.timeScale is 0.
				transform.localScale -= new Vector3(1.2f , 1.2f ,0) * Time.unscaledDeltaTime /2;
			}
		}
	}
	void OnMouseUp() {
		if (mute.voice == true && exit == false) {
			if (Camera.main.GetComponent<AudioSource> ().volume != 0) {
				PlayerPrefs.SetFloat("voice" , Camera.main.GetComponent<AudioSource>().volume);
				Camera.main.GetComponent<AudioSource>().volume = 0f;
				voic.transform.position = new Vector2(-0.933f ,voic.transform.position.y);  
			}
			else  if (Camera.main.GetComponent<AudioSource>().volume == 0 && PlayerPrefs.GetFloat("voice" , 0) != 0) {
				Camera.main.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("voice" , 0);
				voic.transform.position = new Vector2(2.807f * PlayerPrefs.GetFloat("voice" , 0) - 0.933f ,voic.transform.position.y);
			} else  if (Camera.main.GetComponent<AudioSource>().volume == 0 && PlayerPrefs.GetFloat("voice" , 0) == 0) {
				// With no stored volume it falls back to 0.1; the knob x of -0.6523 equals 2.807 *
				// 0.1 - 0.933.
				Camera.main.GetComponent<AudioSource>().volume = 0.1f;
				PlayerPrefs.SetFloat("voice" , Camera.main.GetComponent<AudioSource>().volume);
				voic.transform.position = new Vector2(-0.6523f ,voic.transform.position.y);
			}
		}
		transform.localScale = new Vector3(1, 1, 0);
	}
	void OnMouseExit() {
		exit = true;
		transform.localScale = new Vector3(1, 1, 0);
	}
}
