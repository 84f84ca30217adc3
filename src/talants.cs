/*
 * Loads saved upgrade levels from PlayerPrefs into static fields at Start, so other scripts can
 * read them without holding a reference.
 */
using UnityEngine;

public class talants : MonoBehaviour {
	public static int line_dlina;
	public static int line_time;
	public static int sharici_speed;
	public static int sharici_pause;
	// Use this for initialization
	void Start () {
		sharici_pause = PlayerPrefs.GetInt("sharici_pause" , 0);
		line_dlina = PlayerPrefs.GetInt("line_dlina" , 0);
		sharici_speed = PlayerPrefs.GetInt("sharici_speed" , 0);
	}
}
