/*
 * Gives a second background card the same behaviour, with its home one slot further right. Update
 * makes it follow the pointer while cube_fon.yes holds, using a drag anchor captured once per
 * drag. After release, when lift.lift_go is false, the card returns to the last dragged spot or
 * snaps to one of five slots from 5 to 18.2 tenths of screen width. OnMouseUp selects the card if
 * it is owned or raises the confirmation. Update then spends 500 coins when sure_obj.buy arrives
 * while the static down flag is set.
 */
using UnityEngine;


public class fon_6 : MonoBehaviour
{

	public GameObject yes_;
	public GameObject cry;
	public GameObject sure;
	public GameObject no_;
	/// <summary>
	/// Loaded in OnMouseUp just before down is set, so the purchase in Update subtracts from a
	/// fresh balance.
	/// </summary>
	private int money_;
	private BoxCollider2D collider;
	private Vector2 pos;
	private Vector2 pos_transform;
	private bool dopysk;
	public static bool down;
	private bool exit;
	float screenW, screenH;
	/// <summary>
	/// Drag step per frame. It gains 0.01 on each moving frame until about 0.1 and is reset to 0.01
	/// on release.
	/// </summary>
	private float speed = 0.01f;
	float progress = 1.01f;
	/// <summary>
	/// Snap step for the end slots, reset to 0.01 on every dragging frame.
	/// </summary>
	float speed_2 = 0.01f;
	private Vector2 pos_pos = cube_fon.pos_mouse;
	void Start()
	{
		screenW = Screen.width;
		screenH = Screen.height;
		collider = gameObject.GetComponent<BoxCollider2D>();
		if (PlayerPrefs.GetInt("fon_6", 0) == 1)
		{
			collider.offset = new Vector2(0, 0);
			collider.size = new Vector2(5.072464f, 8.695652f);
		}
		Vector2 pos;
		// Placed at 1.82 screen widths, beyond the right edge and equal to the rightmost snap slot
		// in Update.
		pos.x = screenW * 18.2f / 10f;
		pos.y = screenH * 2.2f / 10f;
		pos = Camera.main.ScreenToWorldPoint(pos);
		transform.position = pos;

	}

	void Update()
	{
		if (PlayerPrefs.GetInt("fon", 0) == 6 && !yes.yes_)
		{
			Instantiate(yes_, transform.position, transform.rotation);

		}
		if (cube_fon.yes)
		{

			speed_2 = 0.01f;
			// Only the first frame of a drag stores the anchor and start point; later frames leave
			// them alone.
			if (!dopysk)
			{
				pos_pos = cube_fon.pos_mouse;
				pos_transform = transform.position;

			}
			// The 0.15-unit dead zone keeps small pointer jitter from moving the card. After the
			// first move, dopysk bypasses it.
			if (Mathf.Abs(cube_fon.pos_mouse.x - Camera.main.ScreenToWorldPoint(Input.mousePosition).x) > 0.15f || dopysk == true)
			{
				transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(Camera.main.WorldToScreenPoint(pos_transform).x + progress * Input.mousePosition.x - Camera.main.WorldToScreenPoint(cube_fon.pos_mouse).x, 0f)).x, transform.position.y), speed);
				// Stores the scaled pointer in world space so the card can glide back to it after
				// release.
				pos_pos = Camera.main.ScreenToWorldPoint(progress * Input.mousePosition);
				dopysk = true;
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

			// Cleared so that the next drag takes a fresh anchor and restarts the ramps.
			dopysk = false;
			speed = 0.01f;
			progress = 1.01f;
			// With fon_1.swipe at 1, the card first glides at 0.1 per frame to the last dragged
			// position. Snapping starts once it is within 0.1 units.
			if (fon_1.swipe == 1 && Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(Camera.main.WorldToScreenPoint(pos_transform).x + Camera.main.WorldToScreenPoint(pos_pos).x - Camera.main.WorldToScreenPoint(cube_fon.pos_mouse).x, 0f)).x) > 0.1f)
			{
				transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(Camera.main.WorldToScreenPoint(pos_transform).x + Camera.main.WorldToScreenPoint(pos_pos).x - Camera.main.WorldToScreenPoint(cube_fon.pos_mouse).x, 0f)).x, transform.position.y), 0.1f);
			}
			else
			{
				// The first band matches near the 5-tenths slot or anywhere left of it, so a card
				// pushed past the left end still returns.
				if (Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * 5f / 10f, 0)).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f / 10f, 0)).x || transform.position.x < Camera.main.ScreenToWorldPoint(new Vector2(screenW * 5f / 10f, 0)).x)
				{
					transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * 5f / 10f, 0)).x, transform.position.y), speed_2);
					if (speed_2 < (6f / 100f))
					{
						speed_2+= 6f/100f * Time.unscaledDeltaTime;
					}

				}
				else if (Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * 8.3f / 10f, 0)).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f / 10f, 0)).x)
				{
					// Inner slots move at a fixed 0.02 per frame.
					transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * 8.3f / 10f, 0)).x, transform.position.y), 2f / 100f);

				}
				else if (Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * 11.6f / 10f, 0)).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f / 10f, 0)).x)
				{
					transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * 11.6f / 10f, 0)).x, transform.position.y), 2f / 100f);

				}
				else if (Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * 14.9f / 10f, 0)).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f / 10f, 0)).x)
				{
					transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * 14.9f / 10f, 0)).x, transform.position.y), 2f / 100f);

				}
				else if (Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * 18.2f / 10f, 0)).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f / 10f, 0)).x || transform.position.x > Camera.main.ScreenToWorldPoint(new Vector2(screenW * 18.2f / 10f, 0)).x)
				{
					// The last band also catches positions right of the home slot, easing back at
					// the ramping speed_2.
					transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * 18.2f / 10f, 0)).x, transform.position.y), speed_2);
					if (speed_2 < (6f / 100f))
					{
						speed_2+= 6f/100f *Time.unscaledDeltaTime;

					}
				}

			}

		}
		// down is per class, so only the card that raised the confirmation records the purchase.
		if (sure_obj.buy==true && down == true)
		{
			 down = false;
			sure_obj.buy = false;
			money_ -= 500;
			PlayerPrefs.SetInt("money", money_);
			PlayerPrefs.SetInt("fon_6", 1);
			// The owned size matches the one set in Start, giving the bought card its larger hit
			// area at once.
			collider.offset = new Vector2(0, 0);
			collider.size = new Vector2(5.072464f, 8.695652f);

		}
	}
	private void OnMouseUp()
	{
		// A release counts as a tap only when no drag happened and fon_1.swipe is 0. An owned card
		// is saved as the choice. Otherwise sure appears at 500 coins or more, and cry appears
		// below that.
		if (!cry_.STOP && exit == false)
		{
			if (!dopysk && fon_1.swipe == 0)
			{
				if (PlayerPrefs.GetInt("fon_6", 0) == 1)
				{
					PlayerPrefs.SetInt("fon", 6);
				}
				else
				{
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
		transform.localScale = new Vector3(0.29f, 0.3004f, 0);
	}
	void OnMouseDown()
	{
		exit = false;
	}

	void OnMouseDrag()
	{
		// The selected card never shrinks; other cards shrink only while cube_fon.yes holds.
		if (cube_fon.yes && (exit == false) && PlayerPrefs.GetInt("fon", 0) != 6)
		{
			if (transform.localScale.x > 0.27f)
			{
				transform.localScale -= new Vector3(1f, 1f, 0f) * Time.deltaTime;
			}
		}

	}
}
