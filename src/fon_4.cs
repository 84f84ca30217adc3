/*
 * Controls the tile for background 4 in the scrolling shop. It drags with cube_fon's pointer,
 * snaps to one of five slots 0.33 of screen width apart, and selects the background or sells it
 * for 500. Its home slot is 1.16 screen widths in, beyond the right edge, so it sits off-screen
 * until the row is scrolled. PlayerPrefs keys "fon_4", "fon" and "money" hold ownership, the
 * selection and the balance. A purchase needs OnMouseUp to set down first, and sure_obj.buy to be
 * set afterwards.
 */
using UnityEngine;

public class fon_4 : MonoBehaviour
{
	public GameObject yes_;

	public GameObject cry;

	public GameObject sure;

	public GameObject no_;

	private int money_;

	private BoxCollider2D collider;

	private Vector2 pos;

	private Vector2 pos_transform;

	/// <summary>
	/// Marks a drag that has moved the tile; it freezes the captured origin and turns the release
	/// into a non-tap.
	/// </summary>
	private bool dopysk = false;

	/// <summary>
	/// Shared across fon_4 instances only; fon_3's flag is separate, so one confirmation does not
	/// buy both.
	/// </summary>
	public static bool down;

	private bool exit;

	private float screenW;

	private float screenH;

	private float speed = 0.01f;

	/// <summary>
	/// Overshoot factor applied to the mouse x while dragging; it climbs 0.0001 per frame from 1.01
	/// to 1.2.
	/// </summary>
	private float progress = 1.01f;

	/// <summary>
	/// Accelerating snap speed for the outer slots. It starts at 0.01 and gains 0.06 per unscaled
	/// second until it is at least 0.06.
	/// </summary>
	private float speed_2 = 0.01f;

	private Vector2 pos_pos = cube_fon.pos_mouse;

	private void Start()
	{
		screenW = Screen.width;
		screenH = Screen.height;
		collider = gameObject.GetComponent<BoxCollider2D>();
		if (PlayerPrefs.GetInt("fon_4", 0) == 1)
		{
			collider.offset = new Vector2(0f, 0f);
			collider.size = new Vector2(5.072464f, 8.695652f);
		}
		Vector2 pos;
		// 11.6 tenths of the width places the home slot to the right of the screen; on a
		// 1000-pixel-wide screen that is x 1160.
		pos.x = screenW * 11.6f / 10f;
		pos.y = screenH * 2.2f / 10f;
		pos = Camera.main.ScreenToWorldPoint(pos);
		transform.position = pos;
	}

	private void Update()
	{
		// Keeps spawning the yes_ marker here while "fon" is 4 and yes.yes_ stays false.
		if (PlayerPrefs.GetInt("fon", 0) == 4 && !yes.yes_)
		{
			Instantiate(yes_, transform.position, transform.rotation);
		}
		if (cube_fon.yes)
		{
			speed_2 = 0.01f;
			// The origin is recorded once per drag, on its first frame.
			if (!dopysk)
			{
				pos_pos = cube_fon.pos_mouse;
				pos_transform = transform.position;
			}
			// The drag starts only after more than 0.15 world units of horizontal movement, and
			// dopysk keeps it active from then on.
			if (Mathf.Abs(cube_fon.pos_mouse.x - Camera.main.ScreenToWorldPoint(Input.mousePosition).x) > 0.15f || dopysk)
			{
				// The target screen x is the start x plus progress times the mouse x, minus the
				// press x. Starting at 1160, pressed at 600, with the mouse at 300 and progress
				// 1.01, it is 1160 + 303 - 600 = 863.
				transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(Camera.main.WorldToScreenPoint(pos_transform).x + progress * Input.mousePosition.x - Camera.main.WorldToScreenPoint(cube_fon.pos_mouse).x, 0f)).x, transform.position.y), speed);
				pos_pos = Camera.main.ScreenToWorldPoint(progress * Input.mousePosition);
				dopysk = true;
				// Speed grows 0.01 per frame up to 0.1, so the tile catches up faster the longer
				// it is dragged.
				if (speed < 0.1f)
				{
					speed += 0.01f;
				}
				if (progress < 1.2f)
				{
					progress += 0.0001f;
				}
			}
		}
		if (!cube_fon.yes && !lift.lift_go)
		{
			// Resetting here means each new drag starts slowly and takes a fresh origin.
			dopysk = false;
			speed = 0.01f;
			progress = 1.01f;
			// While fon_1.swipe is 1, the tile first follows its release target and only snaps once it
			// is within 0.1 units of it.
			if (fon_1.swipe == 1 && Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(Camera.main.WorldToScreenPoint(pos_transform).x + Camera.main.WorldToScreenPoint(pos_pos).x - Camera.main.WorldToScreenPoint(cube_fon.pos_mouse).x, 0f)).x) > 0.1f)
			{
				transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(Camera.main.WorldToScreenPoint(pos_transform).x + Camera.main.WorldToScreenPoint(pos_pos).x - Camera.main.WorldToScreenPoint(cube_fon.pos_mouse).x, 0f)).x, transform.position.y), 0.1f);
			}
			else if (!(Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * -1.6f / 10f, 0f)).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f / 10f, 0f)).x) && !(transform.position.x < Camera.main.ScreenToWorldPoint(new Vector2(screenW * -1.6f / 10f, 0f)).x))
			{
				if (Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * 1.7f / 10f, 0f)).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f / 10f, 0f)).x)
				{
					transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * 1.7f / 10f, 0f)).x, transform.position.y), 0.02f);
				}
				else if (Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * 5f / 10f, 0f)).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f / 10f, 0f)).x)
				{
					transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * 5f / 10f, 0f)).x, transform.position.y), 0.02f);
				}
				else if (Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * 8.3f / 10f, 0f)).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f / 10f, 0f)).x)
				{
					transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * 8.3f / 10f, 0f)).x, transform.position.y), 0.02f);
				}
				else if (Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * 11.6f / 10f, 0f)).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f / 10f, 0f)).x || transform.position.x > Camera.main.ScreenToWorldPoint(new Vector2(screenW * 11.6f / 10f, 0f)).x)
				{
					transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * 11.6f / 10f, 0f)).x, transform.position.y), speed_2);
					if (!(speed_2 >= 0.06f))
					{
						speed_2 += 0.06f * Time.unscaledDeltaTime;
					}
				}
			}
			else
			{
				transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * -1.6f / 10f, 0f)).x, transform.position.y), speed_2);
				if (!(speed_2 >= 0.06f))
				{
					speed_2 += 0.06f * Time.unscaledDeltaTime;
				}
			}
		}
		// Completes a confirmed purchase: it subtracts 500 from the balance loaded at tap time,
		// saves it, marks background 4 owned and enlarges the collider. It clears both flags so
		// this happens once.
		if (sure_obj.buy && down)
		{
			down = false;
			sure_obj.buy = false;
			money_ -= 500;
			PlayerPrefs.SetInt("money", money_);
			PlayerPrefs.SetInt("fon_4", 1);
			collider.offset = new Vector2(0f, 0f);
			collider.size = new Vector2(5.072464f, 8.695652f);
		}
	}

	private void OnMouseUp()
	{
		if (!cry_.STOP && !exit)
		{
			// Selection or the purchase prompt happens only on a tap without a drag and while
			// fon_1.swipe is 0.
			if (!dopysk && fon_1.swipe == 0)
			{
				if (PlayerPrefs.GetInt("fon_4", 0) == 1)
				{
					PlayerPrefs.SetInt("fon", 4);
				}
				else
				{
					// Reads the saved balance here; the purchase in Update subtracts from it.
					money_ = PlayerPrefs.GetInt("money", 0);
					if (money_ >= 500)
					{
						Instantiate(sure, sure.transform.position, sure.transform.rotation);
						down = true;
					}
					else
					{
						Instantiate(cry, cry.transform.position, cry.transform.rotation);
					}
				}
			}
		}
		// Scale goes back to normal on every release, undoing the shrink from OnMouseDrag.
		transform.localScale = new Vector3(0.29f, 0.3004f, 0f);
	}

	private void OnMouseDown()
	{
		exit = false;
	}

	private void OnMouseDrag()
	{
		// The shrink applies only while dragging a tile that is not the chosen background, and it
		// stops once x scale falls to 0.27.
		if (cube_fon.yes && !exit && PlayerPrefs.GetInt("fon", 0) != 4 && transform.localScale.x > 0.27f)
		{
			transform.localScale -= new Vector3(1f, 1f, 0f) * Time.deltaTime;
		}
	}
}
