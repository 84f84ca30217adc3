using UnityEngine;

/// <summary>
/// Each frame reads the saved level of the upgrade chosen by numder (1 sharici_pause, 2 line_dlina,
/// 3 sharici_speed). It sets the sprite's sortingOrder to 2 once that level reaches 3, and to -2
/// otherwise; any other numder leaves the order unchanged.
/// </summary>
public class three : MonoBehaviour {
	public int numder;
	// Update is called once per frame
	void Update () {
		if (numder == 1 && PlayerPrefs.GetInt ("sharici_pause", 0) < 3) {
			GetComponent<SpriteRenderer>().sortingOrder = -2;
		} else if (numder == 1 && PlayerPrefs.GetInt ("sharici_pause", 0) > 2) {
			GetComponent<SpriteRenderer>().sortingOrder = 2;
		} else if (numder == 2 && PlayerPrefs.GetInt ("line_dlina", 0) < 3) {
			GetComponent<SpriteRenderer>().sortingOrder = -2;
		} else if (numder == 2 && PlayerPrefs.GetInt ("line_dlina", 0) > 2) {
			GetComponent<SpriteRenderer>().sortingOrder = 2;
		} else if (numder == 3 && PlayerPrefs.GetInt ("sharici_speed", 0) < 3) {
			GetComponent<SpriteRenderer>().sortingOrder = -2;
		} else if (numder == 3 && PlayerPrefs.GetInt ("sharici_speed", 0) > 2) {
			GetComponent<SpriteRenderer>().sortingOrder = 2;
		}
	}
}
