using UnityEngine;

/// <summary>
/// At Start sets this AudioSource to the saved "voice" volume, or to 0 when the saved mute flag is
/// 0.
/// </summary>
public class volume_all : MonoBehaviour {

	// Use this for initialization
	void Start ()
	{
		if (PlayerPrefs.GetInt ("voise_no_yes", 0) != 0) {
			GetComponent<AudioSource> ().volume = PlayerPrefs.GetFloat ("voice", 0);
		} else {
			GetComponent<AudioSource> ().volume = 0;
		}
	}
}
