using UnityEngine;

/// <summary>
/// Volume slider knob for the main camera's AudioSource. Dragging moves the knob along x with the
/// pointer. While mute.voice is true, Update clamps x to -0.933..1.874 and maps it linearly to
/// volume; otherwise it places the knob from the current volume. Releasing the knob saves the
/// volume under "voice".
/// </summary>
public class voice : MonoBehaviour {
	private Vector3 pos_transform;
	// Use this for initialization
	void Start () {
	 
	}
	
	// Update is called once per frame
	void Update () {
		if (mute.voice == true) {
			if(transform.position.x > 1.874f) {
				transform.position = new Vector3(1.874f ,
			                                 transform.position.y,
			                                 -4);
			}
			if(transform.position.x < -0.933f) {				
				transform.position = new Vector3(-0.933f ,
			                                 transform.position.y,
			                                 -4);
			}
			if(transform.position.x < 0) {
				// Both branches compute (x + 0.933) / 2.807, so x = 0.4705 gives 0.5, and the two
				// ends give 0 and 1.
				Camera.main.GetComponent<AudioSource>().volume = (0.933f + transform.position.x) / 2.807f;
			} else {
				Camera.main.GetComponent<AudioSource>().volume = (transform.position.x + 0.933f)/ 2.807f;
			}
		} else {
			// With mute.x equal to 1 this is the inverse of the mapping above; for example, volume
			// 0.5 puts x at 0.4705.
			transform.position = new Vector3( mute.x * 2.807f * Camera.main.GetComponent<AudioSource>().volume - mute.x * 0.933f ,
			                                 transform.position.y ,
			                                 -4);
		}
	}
	void OnMouseDown() {
		pos_transform = transform.position;
	}
	void OnMouseDrag() {
		// The bounds are checked before the move, so the knob can overshoot for one frame until
		// Update clamps it.
		if (transform.position.x >= -0.933f && transform.position.x <= 1.874f) {
			transform.position = new Vector3(Camera.main.ScreenToWorldPoint(Input.mousePosition).x,
			                                 transform.position.y,
			                                 -4);
		}
		if (transform.localScale.x > 0.95f) {
			transform.localScale -= new Vector3 (1.2f, 1.2f, 0) * Time.unscaledDeltaTime /2;
		}
	}
	void OnMouseUp() {
		if( mute.voice == true ) {
			PlayerPrefs.SetFloat ("voice", Camera.main.GetComponent<AudioSource> ().volume);
		}
		transform.localScale = new Vector3(1, 1, 0);
	}
}
