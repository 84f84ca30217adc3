/*
 * Runs one tile of a side-scrolling background shop. The tile follows the drag that cube_fon
 * reports, and after release it snaps to the nearest of five slots spaced 0.33 of screen width
 * apart. It also selects or sells background 3. Ownership, the chosen background and the balance
 * are kept in PlayerPrefs under "fon_3", "fon" and "money". A tap shows the sure prompt and raises
 * the static down flag, and Update finishes the purchase only once sure_obj.buy is also true.
 * dopysk, pos_transform and pos_pos carry the drag's state from the drag frames into the release
 * frames.
 */
using UnityEngine;

public class fon_3 : MonoBehaviour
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
	/// Becomes true once the current drag has actually moved the tile. It stops the start positions
	/// from being captured again, and it makes OnMouseUp treat the release as a drag rather than a
	/// tap.
	/// </summary>
	private bool dopysk = false;

	/// <summary>
	/// Static, so every fon_3 instance shares it while fon_4 keeps its own, and a confirmation only
	/// buys for the class whose tap raised its flag.
	/// </summary>
	public static bool down;

	private bool exit;

	private float screenW;

	private float screenH;

	private float speed = 0.01f;

	/// <summary>
	/// Multiplies the mouse x during a drag. It grows from 1.01 by 0.0001 per frame up to 1.2,
	/// which takes about 1900 frames.
	/// </summary>
	private float progress = 1.01f;

	/// <summary>
	/// Snap speed for the two outer slots. It is reset to 0.01 while dragging and rises by 0.06 per
	/// unscaled second, reaching 0.06 after about 0.83 s.
	/// </summary>
	private float speed_2 = 0.01f;

	private Vector2 pos_pos = cube_fon.pos_mouse;

	private void Start()
	{
		screenW = Screen.width;
		screenH = Screen.height;
		collider = gameObject.GetComponent<BoxCollider2D>();
		if (PlayerPrefs.GetInt("fon_3", 0) == 1)
		{
			// An owned background gets the same larger collider that Update sets right after a
			// purchase.
			collider.offset = new Vector2(0f, 0f);
			collider.size = new Vector2(5.072464f, 8.695652f);
		}
		Vector2 pos;
		// The home slot is at 83% of the width and 22% of the height; on a 1000x600 screen that is
		// (830, 132), which is then converted to world units.
		pos.x = screenW * 8.3f / 10f;
		pos.y = screenH * 2.2f / 10f;
		pos = Camera.main.ScreenToWorldPoint(pos);
		transform.position = pos;
	}

	private void Update()
	{
		// Spawns the yes_ marker on this tile every frame while background 3 is chosen and
		// yes.yes_ is false.
		if (PlayerPrefs.GetInt("fon", 0) == 3 && !yes.yes_)
		{
			Instantiate(yes_, transform.position, transform.rotation);
		}
		if (cube_fon.yes)
		{
			speed_2 = 0.01f;
			// The press point and start position are captured only on the first drag frame, so
			// every later frame measures from the same origin.
			if (!dopysk)
			{
				pos_pos = cube_fon.pos_mouse;
				pos_transform = transform.position;
			}
			// The drag starts only once the pointer is more than 0.15 world units from the press
			// point horizontally; after that, dopysk keeps it going.
			if (Mathf.Abs(cube_fon.pos_mouse.x - Camera.main.ScreenToWorldPoint(Input.mousePosition).x) > 0.15f || dopysk)
			{
				// The target screen x is the start x plus progress times the mouse x, minus the
				// press x. With progress 1.01, start 830, press 500 and mouse 400 it is 830 + 404
				// - 500 = 734, and speed limits the step taken this frame.
				transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(Camera.main.WorldToScreenPoint(pos_transform).x + progress * Input.mousePosition.x - Camera.main.WorldToScreenPoint(cube_fon.pos_mouse).x, 0f)).x, transform.position.y), speed);
				pos_pos = Camera.main.ScreenToWorldPoint(progress * Input.mousePosition);
				dopysk = true;
				// Speed rises 0.01 per frame and reaches the 0.1 cap after about ten dragging
				// frames.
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
			// These resets make the next drag start slow and capture its origin again.
			dopysk = false;
			speed = 0.01f;
			progress = 1.01f;
			// With fon_1.swipe == 1 the tile glides at 0.1 per frame to where the release point puts
			// it, and only starts snapping once it is within 0.1 units.
			if (fon_1.swipe == 1 && Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(Camera.main.WorldToScreenPoint(pos_transform).x + Camera.main.WorldToScreenPoint(pos_pos).x - Camera.main.WorldToScreenPoint(cube_fon.pos_mouse).x, 0f)).x) > 0.1f)
			{
				transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(Camera.main.WorldToScreenPoint(pos_transform).x + Camera.main.WorldToScreenPoint(pos_pos).x - Camera.main.WorldToScreenPoint(cube_fon.pos_mouse).x, 0f)).x, transform.position.y), 0.1f);
			}
			else if (!(Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * -4.9f / 10f, 0f)).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f / 10f, 0f)).x) && !(transform.position.x < Camera.main.ScreenToWorldPoint(new Vector2(screenW * -4.9f / 10f, 0f)).x))
			{
				if (Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * -1.6f / 10f, 0f)).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f / 10f, 0f)).x)
				{
					transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * -1.6f / 10f, 0f)).x, transform.position.y), 0.02f);
				}
				else if (Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * 1.7f / 10f, 0f)).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f / 10f, 0f)).x)
				{
					transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * 1.7f / 10f, 0f)).x, transform.position.y), 0.02f);
				}
				else if (Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * 5f / 10f, 0f)).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f / 10f, 0f)).x)
				{
					transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * 5f / 10f, 0f)).x, transform.position.y), 0.02f);
				}
				else if (Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * 8.3f / 10f, 0f)).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f / 10f, 0f)).x || transform.position.x > Camera.main.ScreenToWorldPoint(new Vector2(screenW * 8.3f / 10f, 0f)).x)
				{
					transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * 8.3f / 10f, 0f)).x, transform.position.y), speed_2);
					if (!(speed_2 >= 0.06f))
					{
						speed_2 += 0.06f * Time.unscaledDeltaTime;
					}
				}
			}
			else
			{
				transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * -4.9f / 10f, 0f)).x, transform.position.y), speed_2);
				if (!(speed_2 >= 0.06f))
				{
					speed_2 += 0.06f * Time.unscaledDeltaTime;
				}
			}
		}
		// Deducts 500 from the balance read at tap time, saves it, marks background 3 owned and
		// enlarges the collider. Both flags are cleared so this runs once for each confirmation.
		if (sure_obj.buy && down)
		{
			down = false;
			sure_obj.buy = false;
			money_ -= 500;
			PlayerPrefs.SetInt("money", money_);
			PlayerPrefs.SetInt("fon_3", 1);
			collider.offset = new Vector2(0f, 0f);
			collider.size = new Vector2(5.072464f, 8.695652f);
		}
	}

	private void OnMouseUp()
	{
		if (!cry_.STOP && !exit)
		{
			// A release that followed a drag, or one made while fon_1.swipe is non-zero, neither
			// selects nor prompts.
			if (!dopysk && fon_1.swipe == 0)
			{
				if (PlayerPrefs.GetInt("fon_3", 0) == 1)
				{
					PlayerPrefs.SetInt("fon", 3);
				}
				else
				{
					// The balance is reloaded here because Update later subtracts from this value.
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
		// Restores the normal scale after the press shrink on every release, even when the tap did
		// nothing.
		transform.localScale = new Vector3(0.29f, 0.3004f, 0f);
	}

	private void OnMouseDown()
	{
		exit = false;
	}

	private void OnMouseDrag()
	{
		// While held, the tile shrinks by one unit per second until its x scale is 0.27 or less,
		// except when background 3 is already chosen.
		if (cube_fon.yes && !exit && PlayerPrefs.GetInt("fon", 0) != 3 && transform.localScale.x > 0.27f)
		{
			transform.localScale -= new Vector3(1f, 1f, 0f) * Time.deltaTime;
		}
	}
}
