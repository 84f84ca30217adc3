/*
 * Places six boxes along the screen edges and gives each a different color at startup. Start moves
 * the boxes by converting screen coordinates to world space through pos_x and pos_y, which share
 * the pos field. It then draws six distinct indices from 0 to 5, clones five template boxes at
 * their new positions, and colors this object and the clones through color.
 */
using UnityEngine;

public class ColorBoxes : MonoBehaviour
{
	/// <summary>
	/// Each holds a color index from 0 to 5, and Start makes all six different.
	/// </summary>
	private int color_1, color_2, color_3, color_4, color_5, color_6;

	public GameObject LeftTopBox, LeftBottomBox, TopBox, BottomBox, RightBottomBox;

	private float screenW;
	private float screenH;

	private Vector3 pos;

	/// <summary>
	/// Sets x's world x to screen x screenW_, keeps its own y and puts z at 0; the screen y and z
	/// used come from whatever pos last held.
	/// </summary>
	private void pos_x (GameObject x, float screenW_)
	{
		pos.x = screenW_;
		pos = Camera.main.ScreenToWorldPoint (pos);
		pos.y = x.transform.position.y;
		pos.z = 0;
		x.transform.position = pos;
	}

	private void pos_y (GameObject x, float screenH_)
	{
		pos.y = screenH_;
		pos = Camera.main.ScreenToWorldPoint (pos);
		pos.x = x.transform.position.x;
		pos.z = 0.00001f;
		x.transform.position = pos;
	}
	/// <summary>
	/// Indices 2 and 5 each choose between two colors by the saved PlayerPrefs value "fon", and any
	/// index above 4 takes the last branch.
	/// </summary>
	private void color(int color, GameObject x)
	{
		if (color == 0) {
			x.GetComponent<Renderer> ().material.color = Color.red;
		} else if (color == 1) {
			x.GetComponent<Renderer> ().material.color = Color.green;

		} else if (color == 2) {
			if (PlayerPrefs.GetInt ("fon") != 2) {
				x.GetComponent<Renderer> ().material.color = new Color (0,0.64f,1);
			} else {
				x.GetComponent<Renderer> ().material.color = new Color (0.184f,0.968f,1);
			}
			} else if (color == 3) {
			x.GetComponent<Renderer> ().material.color = new Color (1,0.82f,0);
		} else if (color == 4) {
			x.GetComponent<Renderer> ().material.color = Color.white;
		}else {
			if (PlayerPrefs.GetInt ("fon") != 3) {
				x.GetComponent<Renderer> ().material.color = new Color (0.878f, 0, 1);
			} else {
				x.GetComponent<Renderer> ().material.color = new Color (1,0.431f, 0.43f);
			}
			}
	}
	// Use this for initialization
	void Start ()
	{
		screenW = Screen.width;
		screenH = Screen.height;
		// Boxes are placed before cloning because each clone copies its template's position.
		pos_x (LeftTopBox, 0);
		pos_x (LeftBottomBox, 0);
		pos_y (TopBox, screenH);
		pos_x (this.gameObject, screenW);
		pos_x (RightBottomBox, screenW);
		pos_y (BottomBox, 0);

		do {
			// Random.value lies in 0..1 inclusive, so this truncates to 0..10; 0.57 gives 5 and is
			// kept, 0.63 gives 6 and is redrawn.
			color_1 = (int)(Random.value * 10);
		} while (color_1 >= 6);
		do {
			color_2 = (int)(Random.value * 10);
		} while (color_2>=6 || color_2== color_1);
		do {
			color_3 = (int)(Random.value * 10);
		} while (color_3 >= 6 || color_3 == color_2 || color_3 == color_1);
		do {
			color_4 = (int)(Random.value * 10);
		} while (color_4 >= 6 || color_4 == color_3 || color_4 == color_2 || color_4 == color_1);
		do {
			color_5 = (int)(Random.value * 10);
		} while (color_5 >= 6 || color_5 == color_4 || color_5 == color_3 || color_5 == color_2 || color_5 == color_1);
		// Only one index is still free here, so this loop may need many draws; the six values end
		// up as a permutation of 0 to 5.
		do {
			color_6 = (int)(Random.value * 10);
		} while (color_6 >= 6 || color_6 == color_5 || color_6 == color_4 || color_6 == color_3 || color_6 == color_2 || color_6 == color_1);

		GameObject clone6 = Instantiate (LeftTopBox, LeftTopBox.transform.position, LeftTopBox.transform.rotation) as GameObject;
		GameObject clone7 = Instantiate (LeftBottomBox, LeftBottomBox.transform.position, LeftBottomBox.transform.rotation) as GameObject;
		GameObject clone8 = Instantiate (TopBox, TopBox.transform.position, TopBox.transform.rotation) as GameObject;
		GameObject clone9 = Instantiate (BottomBox, BottomBox.transform.position, BottomBox.transform.rotation) as GameObject;
		GameObject clone10 = Instantiate (RightBottomBox, RightBottomBox.transform.position, RightBottomBox.transform.rotation) as GameObject;

		// Only this object and the clones are colored, not the templates.
		color (color_1,this.gameObject);
		color (color_2,clone6);
		color (color_3,clone7);
		color (color_4,clone8);
		color (color_5,clone9);
		color (color_6,clone10);

	}

}
