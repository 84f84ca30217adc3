/*
 * Moves one ball with a speed set by the current score and the "sharici_speed" level, a random
 * colour, and a direction leading away from the screen edge it starts near. Update runs a clock
 * that a double tap can halt for a time set by "sharici_pause". Once the clock passes boom, the
 * ball publishes its position through bombom and pos_pos and destroys itself. Hitting a "box" of
 * the same colour scores 2 and removes the ball.
 */
using UnityEngine;

public class sphere_boom : MonoBehaviour {

	public Vector2 tyda;
	public float x, y, nayti_znak;
	public int znak_x, znak_y;

	public static bool stay = false;
	public static bool pause = false;

	int score_;

	float speed_start = 4f;

	float speed_shar, speed_min;
	float speed_progress = 1.02f;

	int score_speed;

	public static bool bombom = false;
	public static Vector2 pos_pos;

	int color = 10;

	float time_ = 0;
	float pause_time = 0;

	float realy;

	public static float boom;

	public GameObject plus_dva;

	int raz_dva;

	/// <summary>
	/// Higher bought levels give a smaller growth factor, so balls speed up more slowly as the
	/// score rises; other levels keep 1.02.
	/// </summary>
	void Awake(){
		if(PlayerPrefs.GetInt("sharici_speed",0) == 0)
			speed_progress = 1.02f;
		else if(PlayerPrefs.GetInt("sharici_speed",0) == 1)
			speed_progress = 1.018f;
		else if(PlayerPrefs.GetInt("sharici_speed",0) == 2)
			speed_progress = 1.016f;
		else if(PlayerPrefs.GetInt("sharici_speed",0) == 3)
			speed_progress = 1.014f;
		else if(PlayerPrefs.GetInt("sharici_speed",0) == 4)
			speed_progress = 1.01f;
		
		raz_dva = 0;
		pause_time = 0;
		pause = false;
		time_ = 0;
		bombom = false;
	}

	void Start () {
		// One multiplication per 2 points, stopping once 9 is reached: a score of 10 at level 0
		// gives 4 × 1.02^5 ≈ 4.42.
		for(int a = 0; a < score.score_1/2; a++){
			if(speed_start < 9f)
				speed_start = speed_progress * speed_start;
		}

		// Truncating Random.value * 10 gives 0 to 10, and only 0 to 5 are kept, one per colour.
		do{
			color = (int)(Random.value * 10f);
		}
		while(color >= 6);
		if(color == 0)
			GetComponent<Renderer>().material.color = Color.red;
		else if(color == 1)
			GetComponent<Renderer>().material.color = Color.green;
		else if(color == 2){
			if(PlayerPrefs.GetInt("fon",0) != 2)
				GetComponent<Renderer>().material.color = new Color(0, 0.64f, 1);
			else
				GetComponent<Renderer>().material.color = new Color(0.184f, 0.968f, 1);
		}
		else if(color == 3)
			GetComponent<Renderer>().material.color = new Color(1,0.82f,0);
		else if(color == 4)
			GetComponent<Renderer>().material.color = Color.white;
		else{
			if(PlayerPrefs.GetInt("fon",0) != 3)
				GetComponent<Renderer>().material.color = new Color(0.878f, 0, 1);
			else
				GetComponent<Renderer>().material.color = new Color(1f, 0.431f, 0.43f);
		}

		// The top quarter sends the ball down and the bottom quarter sends it up, each heading
		// towards the other half in x. In the middle band the outer 30% strips head inward with a
		// random vertical sign, and the centre picks any diagonal.
		if(transform.position.x >= Camera.main.ScreenToWorldPoint(new Vector2(Screen.width*5/10,0)).x&&
			transform.position.y >= Camera.main.ScreenToWorldPoint(new Vector2(0,Screen.height*7.5f/10)).y){
			znak_x = -1;
			znak_y = -1;
		}
		else if(transform.position.x < Camera.main.ScreenToWorldPoint(new Vector2(Screen.width*5/10,0)).x&&
			transform.position.y >= Camera.main.ScreenToWorldPoint(new Vector2(0,Screen.height*7.5f/10)).y){
			znak_x = 1;
			znak_y = -1;
		}
		else if(transform.position.x >= Camera.main.ScreenToWorldPoint(new Vector2(Screen.width*5/10,0)).x&&
			transform.position.y <= Camera.main.ScreenToWorldPoint(new Vector2(0,Screen.height*2.5f/10)).y){
			znak_x = -1;
			znak_y = 1;
		}
		else if(transform.position.x < Camera.main.ScreenToWorldPoint(new Vector2(Screen.width*5/10,0)).x&&
			transform.position.y <= Camera.main.ScreenToWorldPoint(new Vector2(0,Screen.height*2.5f/10)).y){
			znak_x = 1;
			znak_y = 1;
		}
		else if(transform.position.x >= Camera.main.ScreenToWorldPoint(new Vector2(Screen.width*7/10,0)).x&&
			transform.position.y > Camera.main.ScreenToWorldPoint(new Vector2(0,Screen.height*2.5f/10)).y&&
			transform.position.y < Camera.main.ScreenToWorldPoint(new Vector2(0,Screen.height*7.5f/10)).y){
			do{
				nayti_znak = (int)(Random.value * 10);
			}while(nayti_znak > 1);
			if(nayti_znak == 0){
				znak_x = -1;
				znak_y = -1;
			}
			else if(nayti_znak == 1){
				znak_x = -1;
				znak_y = 1;
			}
		}
		else if(transform.position.x <= Camera.main.ScreenToWorldPoint(new Vector2(Screen.width*3/10,0)).x&&
			transform.position.y > Camera.main.ScreenToWorldPoint(new Vector2(0,Screen.height*2.5f/10)).y&&
			transform.position.y < Camera.main.ScreenToWorldPoint(new Vector2(0,Screen.height*7.5f/10)).y){
			do{
				nayti_znak = (int)(Random.value * 10);
			}while(nayti_znak > 1);
			if(nayti_znak == 0){
				znak_x = 1;
				znak_y = -1;
			}
			else if(nayti_znak == 1){
				znak_x = 1;
				znak_y = 1;
			}
		}
		else if(transform.position.x < Camera.main.ScreenToWorldPoint(new Vector2(Screen.width*7/10,0)).x&&
			transform.position.x > Camera.main.ScreenToWorldPoint(new Vector2(Screen.width*3/10,0)).x&&
			transform.position.y < Camera.main.ScreenToWorldPoint(new Vector2(0,Screen.height*7.5f/10)).y&&
			transform.position.y > Camera.main.ScreenToWorldPoint(new Vector2(0,Screen.height*2.5f/10)).y){
			do{
				nayti_znak = (int)(Random.value * 10);
			}while(nayti_znak > 3);
			if(nayti_znak == 0){
				znak_x = -1;
				znak_y = -1;
			}
			else if(nayti_znak == 1){
				znak_x = -1;
				znak_y = 1;
			}
			else if(nayti_znak == 2){
				znak_x = 1;
				znak_y = -1;
			}
			else if(nayti_znak == 3){
				znak_x = 1;
				znak_y = 1;
			}
		}
		
		// The two shares add up to 1, so the direction's length runs from about 0.71 at x = 0.5 to
		// about 0.91 at x = 0.9 before scaling.
		x = Random.value;
		tyda.x = x * znak_x;
		y = 1 - x;
		tyda.y = y * znak_y;

		// A near-axis direction is the longest vector, so it slows the ball by 0.5.
		if(Mathf.Abs(tyda.x) < 0.25f||Mathf.Abs(tyda.y) < 0.25f)
			speed_start -= 0.5f;

		tyda *= speed_start;
		GetComponent<Rigidbody2D> ().velocity = tyda;

		// boom is static, so each new ball resets the fuse for all balls. Kept values lie between
		// 1.3 and 10, and since time_ grows by 2 per second, a value of 6 ends the ball after 3
		// unpaused seconds.
		do{
			boom = Random.value * 10;
		}
		while(boom < 1.3f);
	}

	void Update () {
		if(!pause)
			time_+= Time.deltaTime * 2;

		// pause is shared, but pause_time is per ball, so any ball passing its limit ends the
		// pause for all. Limits of 0.5, 1, 1.5 and 3 are 0.25, 0.5, 0.75 and 1.5 seconds.
		if(pause){
			pause_time += Time.deltaTime*2;
			if(PlayerPrefs.GetInt("sharici_pause",0) == 1){
				if(pause_time > 0.5f)
					pause = false;
			}
			else if(PlayerPrefs.GetInt("sharici_pause",0) == 2){
				if(pause_time > 1f)
					pause = false;
			}
			else if(PlayerPrefs.GetInt("sharici_pause",0) == 3){
				if(pause_time > 1.5f)
					pause = false;
			}
			else if(PlayerPrefs.GetInt("sharici_pause",0) == 4)
				if(pause_time > 3f)
					pause = false;
		}

		// A single tap not followed by a second within 0.3 of time_ (0.15 s unpaused) is
		// forgotten.
		if(realy < time_ - 0.3f&&raz_dva == 1)
			raz_dva = 0;

		// pos_pos and bombom are set before the second check destroys the object, so readers see
		// where this ball burst.
		if(time_ > boom){
			pos_pos = transform.position;
			bombom = true;
		}
		if(time_ > boom){
			GameObject.Find("sound").GetComponent<AudioSource>().Play();
			Destroy(gameObject);
		}

		if(speed_min == 0&&speed_shar != 0)
			speed_min = speed_shar;
		speed_shar = GetComponent<Rigidbody2D> ().velocity.magnitude;
	}

	void OnCollisionEnter2D(Collision2D col){
		if(col.gameObject.tag != "box"&&col.gameObject.tag != "s1")
			stay = true;

		if(col.gameObject.tag == "box"&&col.collider.GetComponent<Renderer>().material.color == GetComponent<Renderer>().material.color){
			score.score_1+=2;

			score_ = PlayerPrefs.GetInt("hight",0);
			if(transform.position.y < 4.5f){
				Instantiate(plus_dva, new Vector2(transform.position.x, transform.position.y + 0.5f), plus_dva.transform.rotation);
			}
			else{
				Instantiate(plus_dva, new Vector2(transform.position.x, transform.position.y - 0.5f), plus_dva.transform.rotation);
			}
			if(score_ < score.score_1)
				PlayerPrefs.SetInt("hight",score.score_1);

			Camera.main.GetComponent<AudioSource>().Play();
			Destroy(gameObject);
		}
	}

	void OnCollisionStay2D(Collision2D col){
		// Outside a ±0.3 band around the first speed measured, the velocity is scaled back to it:
		// with 4 and 5 the ratio is 0.8. speed_shar keeps that ratio until Update stores a speed
		// again.
		if(speed_shar < speed_min - 0.3f || speed_shar > speed_min + 0.3f){
			if(speed_min != 0){
				speed_shar = speed_min/GetComponent<Rigidbody2D> ().velocity.magnitude;

				GetComponent<Rigidbody2D> ().velocity *= speed_shar;
			}
		}
	}

	void OnCollisionExit2D(Collision2D col){
		if(speed_shar < speed_min - 0.3f || speed_shar > speed_min + 0.3f){
			if(speed_min != 0){
				speed_shar = speed_min/GetComponent<Rigidbody2D> ().velocity.magnitude;

				GetComponent<Rigidbody2D> ().velocity *= speed_shar;
			}
		}
	}

	void OnMouseDown(){
		realy = time_;

		raz_dva++;
		// raz_dva resets only while it is 1, so only the tap that brings it to 2 can start a
		// pause, and only under this ball's limit; level 0 never pauses.
		if(raz_dva == 2){
			if(PlayerPrefs.GetInt("sharici_pause",0) == 1){
				if(pause_time < 0.5)
					pause = true;
			}
			else if(PlayerPrefs.GetInt("sharici_pause",0) == 2){
				if(pause_time < 1f)
					pause = true;
			}
			else if(PlayerPrefs.GetInt("sharici_pause",0) == 3){
				if(pause_time < 1.5)
					pause = true;
			}
			else if(PlayerPrefs.GetInt("sharici_pause",0) == 4)
				if(pause_time < 3f)
					pause = true;
		}
	}
}
