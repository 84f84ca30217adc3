/*
 * Launches a ball in a random one of six colours, aimed away from the screen edge it starts near.
 * Its launch speed grows with the shared score and depends on the "sharici_speed" setting.
 * Collision hooks pull the speed back to the first measured value unless a double tap has boosted
 * it. Hitting a "box" of the same colour scores and updates the saved high score. A mismatch
 * spawns the load object, sets loading.level and nearly freezes time. Either way the ball leaves
 * cam.balls and is destroyed.
 */
using UnityEngine;

public class sharici : MonoBehaviour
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

	public GameObject plus_dva;
	public GameObject load;
    
	private int raz_dva;

	/// <summary>
	/// Time since the last click, advanced at twice the rate of Time.deltaTime while one click is
	/// pending.
	/// </summary>
	private float realy;

	/// <summary>
	/// True after a double-tap boost; while true, speed normalising in the collision hooks is
	/// skipped.
	/// </summary>
	private bool dopysk;

	private int color = 10;

	private float speed_progress = 1.014f;
	private float speed_start = 4.5f;

	private float stoop = 1f;

    void Start()
	{
		dopysk = false;
		raz_dva = 0;

		// Settings 0 to 4 pick the growth factor and the double-tap multiplier stoop; any other
		// value keeps the field defaults 1.014 and 1.
		if (PlayerPrefs.GetInt ("sharici_speed",0) == 0) {
			speed_progress = 1.014f;
			stoop = 1f;
		}
		else if (PlayerPrefs.GetInt ("sharici_speed",0) == 1) {
			speed_progress = 1.013f;
			stoop = 2f;
		}
		else if (PlayerPrefs.GetInt ("sharici_speed",0) == 2) {
			speed_progress = 1.011f;
			stoop = 2.3f;
		}
		else if (PlayerPrefs.GetInt ("sharici_speed",0) == 3) {
			speed_progress = 1.009f;
			stoop = 3f;
		}
		else if (PlayerPrefs.GetInt ("sharici_speed",0) == 4) {
			speed_progress = 1.007f;
			stoop = 3.5f;
		}

        int i = 0;

		// The speed grows once per two points. With score 10 that is 5 steps, and 4.5 × 1.014^5 ≈
		// 4.82. The cap test runs before each multiply, so the speed can end one step past 9.
		for (i = 0; i < score.score_1 / 2; i++) {

			if (speed_start < 9f) {
				speed_start = speed_progress * speed_start;
			}

		}

		// Random.value can be exactly 1, giving 10. Redrawing until the value is below 6 keeps
		// indices 0 to 5 with equal odds.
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
			// The "fon" setting swaps the blue shade for background 2 and the purple shade for
			// background 3.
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

		// The top band (at or above 62% of screen height) and the bottom band (at or below 38%)
		// aim toward the horizontal centre and vertically inward. In the middle band, the right
		// 40% aims left, the left 40% aims right, and the centre picks any diagonal. Every
		// position falls in one branch.
		if (transform.position.x >= Camera.main.ScreenToWorldPoint (new Vector2 (Screen.width * 5 / 10, 0)).x && transform.position.y >= Camera.main.ScreenToWorldPoint (new Vector2 (0, Screen.height * 6.2f / 10)).y) {

			znak_x = -1;
			znak_y = -1;

		} else if (transform.position.x < Camera.main.ScreenToWorldPoint (new Vector2 (Screen.width * 5 / 10, 0)).x && transform.position.y >= Camera.main.ScreenToWorldPoint (new Vector2 (0, Screen.height * 6.2f / 10)).y) {

			znak_x = 1;
			znak_y = -1;

		} else if (transform.position.x >= Camera.main.ScreenToWorldPoint (new Vector2 (Screen.width * 5 / 10, 0)).x && transform.position.y <= Camera.main.ScreenToWorldPoint (new Vector2 (0, Screen.height * 3.8f / 10)).y) {

			znak_x = -1;
			znak_y = 1;

		} else if (transform.position.x < Camera.main.ScreenToWorldPoint (new Vector2 (Screen.width * 5 / 10, 0)).x && transform.position.y <= Camera.main.ScreenToWorldPoint (new Vector2 (0, Screen.height * 3.8f / 10)).y) {

			znak_x = 1;
			znak_y = 1;

		} else if (transform.position.x >= Camera.main.ScreenToWorldPoint (new Vector2 (Screen.width * 6 / 10, 0)).x && transform.position.y > Camera.main.ScreenToWorldPoint (new Vector2 (0, Screen.height * 3.8f / 10)).y && transform.position.y < Camera.main.ScreenToWorldPoint (new Vector2 (0, Screen.height * 6.2f / 10)).y) {

			// Redraws until the digit is 0 or 1, giving a fair coin for the vertical sign.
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

		} else if (transform.position.x <= Camera.main.ScreenToWorldPoint (new Vector2 (Screen.width * 4 / 10, 0)).x && transform.position.y > Camera.main.ScreenToWorldPoint (new Vector2 (0, Screen.height * 3.8f / 10)).y && transform.position.y < Camera.main.ScreenToWorldPoint (new Vector2 (0, Screen.height * 6.2f / 10)).y) {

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

		} else if (transform.position.x < Camera.main.ScreenToWorldPoint (new Vector2 (Screen.width * 6 / 10, 0)).x && transform.position.x > Camera.main.ScreenToWorldPoint (new Vector2 (Screen.width * 4 / 10, 0)).x && transform.position.y < Camera.main.ScreenToWorldPoint (new Vector2 (0, Screen.height * 6.2f / 10)).y && transform.position.y > Camera.main.ScreenToWorldPoint (new Vector2 (0, Screen.height * 3.8f / 10)).y) {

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

		// Since |x| + |y| = 1, the direction's length runs from about 0.71 on a diagonal to 1
		// along an axis.
		x = Random.value;

		tyda.x = x * znak_x;

		y = 1f - x;

		tyda.y = y * znak_y;

		// A near-axis launch is the longest vector, so its speed is cut.
		if (Mathf.Abs(tyda.x) < 0.25f || Mathf.Abs(tyda.y) < 0.25f) {
			speed_start -= 0.5f;
		}

		tyda *= speed_start;

		GetComponent<Rigidbody2D> ().velocity = tyda;
    }

    void Update ()
	{
		// The timer runs only after a first click, so OnMouseDown can tell whether a second click
		// came soon enough.
		if (raz_dva == 1) {
			realy += Time.deltaTime * 2f;
		}

		// speed_min is taken from the previous frame's measurement, so it holds the speed seen on
		// the first Update after launch.
		if (speed_min == 0f && speed_shar != 0f) {
			speed_min = speed_shar;
		}

		speed_shar = GetComponent<Rigidbody2D> ().velocity.magnitude;

		// When both shared blast flags are set, the ball is pushed away from sphere_boom.pos_pos.
		// The push is scaled by 1.2 until it lies at least 15 units from the ball's own position.
		// Clearing the flags here means balls updating later in the same frame see them false.
		if (sphere_boom.bombom && bombom.boom) {

			tyda = transform.position;

			tyda = tyda - sphere_boom.pos_pos;

			while ((tyda - new Vector2 (transform.position.x, transform.position.y)).magnitude < 15f) {
				tyda *= 1.2f;
			}

			GetComponent<Rigidbody2D> ().velocity = tyda;
			sphere_boom.bombom = false;
			bombom.boom = false;
		}
	}

	void OnCollisionEnter2D(Collision2D col)
	{
		// Any hit on something other than a box or an "s1" object ends a boost and raises the
		// shared stay flag.
		if (col.gameObject.tag != "box" && col.gameObject.tag != "s1") {
			dopysk = false;
			stay = true;
		}

		if (col.gameObject.tag == "box") {

			// On a colour match, the +2 marker is placed below the ball when it is at or above y =
			// 4.5, otherwise above it.
			if (col.collider.GetComponent<Renderer> ().material.color == GetComponent<Renderer> ().material.color) {

				score.score_1++;

				score_ = PlayerPrefs.GetInt ("hight", 0);

				if (transform.position.y < 4.5f) {
					Instantiate (plus_dva, new Vector2 (transform.position.x, transform.position.y + 0.5f), plus_dva.transform.rotation);
				}
				else{
					Instantiate (plus_dva, new Vector2 (transform.position.x, transform.position.y - 0.5f), plus_dva.transform.rotation);
				}

				if (score_ < score.score_1) {
					PlayerPrefs.SetInt ("hight", score.score_1);
				}

				Camera.main.GetComponent<AudioSource> ().Play ();

			} else {

				Instantiate (load, load.transform.position, load.transform.rotation);

				loading.level = 1;

				// This increment cancels the decrement below, so a mismatch leaves cam.balls
				// unchanged while a match lowers it by one.
				cam.balls++;

				Time.timeScale = 0.001f;
			}

			cam.balls--;

			Destroy (gameObject);

		}
	}

	void OnCollisionStay2D (Collision2D col)
	{
		// If speed drifts more than 0.3 from speed_min, velocity is rescaled to that magnitude.
		// For example, with speed_min 5 and speed 6, the factor 5/6 brings it back to 5.
		// speed_shar briefly holds this ratio until the next Update.
		if (speed_shar < speed_min - 0.3f || speed_shar > speed_min + 0.3f) {
			if (speed_min != 0f && dopysk == false) {
				speed_shar = speed_min/GetComponent<Rigidbody2D> ().velocity.magnitude;
				GetComponent<Rigidbody2D> ().velocity *= speed_shar;
			}
		}
    }

	void OnCollisionExit2D (Collision2D col)
	{
		if (speed_shar < speed_min - 0.3f || speed_shar > speed_min + 0.3f) {
			if (speed_min != 0f && dopysk == false) {
				speed_shar = speed_min/GetComponent<Rigidbody2D> ().velocity.magnitude;
				GetComponent<Rigidbody2D> ().velocity *= speed_shar;
			}
		}
    }

	void OnMouseDown() 
    {
		// Each click resets the timer. A second click within 0.7 timer units (about 0.35 s)
		// multiplies velocity by stoop, for example doubling it at setting 1. A slower second
		// click only restarts the count.
		if (raz_dva > 2) {
			raz_dva = 0;
		}
		raz_dva++;
		if (raz_dva == 2 && realy < 0.7f) {
			dopysk = true;
			GetComponent<Rigidbody2D> ().velocity *= stoop;
			raz_dva = 0;
		}
		else if(raz_dva == 2 && realy >= 0.7f){
			raz_dva = 0;
		}
		realy = 0;
	}
}
