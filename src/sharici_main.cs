/*
 * Launches a menu ball in one of six random colours, aimed inward from its starting region of the
 * screen. It rescales its speed after collisions to the first measured value. It uses the wider
 * 25%/75% and 30%/70% bands and a launch speed of 6. It removes itself whenever the shared
 * cam_main_.balls count exceeds 30.
 */
using UnityEngine;

public class sharici_main : MonoBehaviour
{
	public Vector2 tyda;
	public float x;
	public float y;
	public float nayti_znak;
	public int znak_x;
	public int znak_y;

	public static bool stay;

	private int score_;

	private float speed_shar;
	private float speed_min;

	private int score_speed;

	private int color = 10;

	private float speed_progress = 1.02f;
	private float speed_start = 6f;

    void Start()
	{
		// Settings 0 to 4 choose speed_progress; other values keep 1.02.
		if (PlayerPrefs.GetInt ("sharici_speed",0) == 0) {
			speed_progress = 1.02f;
		}
		else if (PlayerPrefs.GetInt ("sharici_speed",0) == 1) {
			speed_progress = 1.018f;
		}
		else if (PlayerPrefs.GetInt ("sharici_speed",0) == 2) {
			speed_progress = 1.016f;
		}
		else if (PlayerPrefs.GetInt ("sharici_speed",0) == 3) {
			speed_progress = 1.014f;
		}
		else if (PlayerPrefs.GetInt ("sharici_speed",0) == 4) {
			speed_progress = 1.01f;
		}

		// Indices 0 to 5 come out with equal odds because the draw repeats whenever Random.value ×
		// 10 truncates to 6 or more.
		do {
			color = (int)(Random.value * 10f);
		} while (color >= 6);

		if (color == 0) {
			GetComponent<Renderer> ().material.color = Color.red;
		}
		else if (color == 1) {
			GetComponent<Renderer> ().material.color = Color.green;
		}
		else if (color == 2) {
			// Background 2 changes the blue shade and background 3 the purple one, matching the
			// in-game balls.
			if (PlayerPrefs.GetInt ("fon",0) != 2) {
				GetComponent<Renderer> ().material.color = new Color (0f, 0.64f, 1f);
			}
			else{
				GetComponent<Renderer> ().material.color = new Color (0.184f, 0.968f, 1f);
			}
		}
		else if (color == 3) {
			GetComponent<Renderer> ().material.color = new Color (1f, 0.82f, 0f);
		}
		else if (color == 4) {
			GetComponent<Renderer> ().material.color = Color.white;
		}
		else{
			if (PlayerPrefs.GetInt ("fon",0) != 3) {
				GetComponent<Renderer> ().material.color = new Color (0.878f, 0f, 1f);
			}
			else{
				GetComponent<Renderer> ().material.color = new Color (1f, 0.431f, 0.43f);
			}
		}


		// Above 75% or below 25% of screen height, the ball is aimed toward the horizontal centre
		// and vertically inward. In the middle band, the right 30% goes left, the left 30% goes
		// right, and the centre picks any of the four diagonals.
		if (transform.position.x >= Camera.main.ScreenToWorldPoint (new Vector2 (Screen.width * 5 / 10, 0)).x && transform.position.y >= Camera.main.ScreenToWorldPoint (new Vector2 (0, Screen.height * 7.5f / 10)).y) {

			znak_x = -1;
			znak_y = -1;

		} else if (transform.position.x < Camera.main.ScreenToWorldPoint (new Vector2 (Screen.width * 5 / 10, 0)).x && transform.position.y >= Camera.main.ScreenToWorldPoint (new Vector2 (0, Screen.height * 7.5f / 10)).y) {

			znak_x = 1;
			znak_y = -1;

		} else if (transform.position.x >= Camera.main.ScreenToWorldPoint (new Vector2 (Screen.width * 5 / 10, 0)).x && transform.position.y <= Camera.main.ScreenToWorldPoint (new Vector2 (0, Screen.height * 2.5f / 10)).y) {

			znak_x = -1;
			znak_y = 1;

		} else if (transform.position.x < Camera.main.ScreenToWorldPoint (new Vector2 (Screen.width * 5 / 10, 0)).x && transform.position.y <= Camera.main.ScreenToWorldPoint (new Vector2 (0, Screen.height * 2.5f / 10)).y) {

			znak_x = 1;
			znak_y = 1;

		} else if (transform.position.x >= Camera.main.ScreenToWorldPoint (new Vector2 (Screen.width * 7 / 10, 0)).x && transform.position.y > Camera.main.ScreenToWorldPoint (new Vector2 (0, Screen.height * 2.5f / 10)).y && transform.position.y < Camera.main.ScreenToWorldPoint (new Vector2 (0, Screen.height * 7.5f / 10)).y) {

			// Loops until the truncated draw is 0 or 1, choosing up or down with equal odds.
			do {
				nayti_znak = (int)(Random.value * 10f);
			} while (nayti_znak>1f);

			if (nayti_znak == 0f) {
				znak_x = -1;
				znak_y = -1;
			} else if (nayti_znak == 1f) {
				znak_x = -1;
				znak_y = 1;
			}

		} else if (transform.position.x <= Camera.main.ScreenToWorldPoint (new Vector2 (Screen.width * 3 / 10, 0)).x && transform.position.y > Camera.main.ScreenToWorldPoint (new Vector2 (0, Screen.height * 2.5f / 10)).y && transform.position.y < Camera.main.ScreenToWorldPoint (new Vector2 (0, Screen.height * 7.5f / 10)).y) {

			do {
				nayti_znak = (int)(Random.value * 10f);
			} while (nayti_znak>1f);

			if (nayti_znak == 0f) {
				znak_x = 1;
				znak_y = -1;
			} else if (nayti_znak == 1f) {
				znak_x = 1;
				znak_y = 1;
			}

		} else if (transform.position.x < Camera.main.ScreenToWorldPoint (new Vector2 (Screen.width * 7 / 10, 0)).x && transform.position.x > Camera.main.ScreenToWorldPoint (new Vector2 (Screen.width * 3 / 10, 0)).x && transform.position.y < Camera.main.ScreenToWorldPoint (new Vector2 (0, Screen.height * 7.5f / 10)).y && transform.position.y > Camera.main.ScreenToWorldPoint (new Vector2 (0, Screen.height * 2.5f / 10)).y) {

			do {
				nayti_znak = (int)(Random.value * 10f);
			} while (nayti_znak>3f);

			if (nayti_znak == 0f) {
				znak_x = -1;
				znak_y = -1;
			} else if (nayti_znak == 1f) {
				znak_x = -1;
				znak_y = 1;
			} else if (nayti_znak == 2f) {
				znak_x = 1;
				znak_y = -1;
			} else if (nayti_znak == 3f) {
				znak_x = 1;
				znak_y = 1;
			}
		}

		// x and y sum to 1, so the launch vector's length depends on the angle before speed is
		// applied.
		x = Random.value;

		tyda.x = x * znak_x;

		y = 1f - x;

		tyda.y = y * znak_y;

		// The test uses signed components, so any leftward or downward launch always drops
		// speed_start from 6 to 5. Only launches with both components at least 0.25 and positive
		// keep 6.
		if (tyda.x < 0.25f || tyda.y < 0.25f) {
			speed_start -= 1f;
		}

		tyda *= speed_start;

		GetComponent<Rigidbody2D> ().velocity = tyda;
    }

    void Update ()
    {
		// The first nonzero speed measured in Update becomes the target that the collision hooks
		// restore.
		if (speed_min == 0f && speed_shar != 0f) {
			speed_min = speed_shar;
		}

		speed_shar = GetComponent<Rigidbody2D> ().velocity.magnitude;

		// Each ball that sees more than 30 removes itself and decrements the count. With 32 balls,
		// two are destroyed and the rest then see 30. Destroy takes effect after the frame, so the
		// decrement still runs.
		if (cam_main_.balls > 30) {

			Destroy (gameObject);

			cam_main_.balls--;

		} 
    }

	void OnCollisionStay2D (Collision2D col)
	{
		// A measured speed more than 0.3 from speed_min is rescaled by speed_min over the current
		// magnitude. For example, 4 becomes 6 when speed_min is 6.
		if (speed_shar < speed_min - 0.3f || speed_shar > speed_min + 0.3f) {
			if (speed_min != 0f) {
				speed_shar = speed_min/GetComponent<Rigidbody2D> ().velocity.magnitude;
				GetComponent<Rigidbody2D> ().velocity *= speed_shar;
			}
		}
    }

	void OnCollisionExit2D (Collision2D col)
	{
		// Repeats the correction as contact ends, using the speed recorded in the last Update.
		if (speed_shar < speed_min - 0.3f || speed_shar > speed_min + 0.3f) {
			if (speed_min != 0f) {
				speed_shar = speed_min/GetComponent<Rigidbody2D> ().velocity.magnitude;
				GetComponent<Rigidbody2D> ().velocity *= speed_shar;
			}
		}
    }
}
