/*
 * Places one background card in a swipeable row and lets the player pick or buy it. While
 * cube_fon.yes holds, Update drags the card after the pointer from an anchor taken on the first
 * moving frame. Once cube_fon.yes clears and lift.lift_go is false, the card glides back to its
 * last dragged spot or snaps to one of five slots. A tap in OnMouseUp selects an owned card or
 * opens a confirmation. The static down flag then lets Update take sure_obj.buy, deduct 500 coins
 * and save ownership in PlayerPrefs.
 */
using UnityEngine;


public class fon_5 : MonoBehaviour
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
	/// Latched once the pointer leaves the 0.15-unit dead zone. The card then keeps following, and
	/// OnMouseUp does not treat the release as a tap.
	/// </summary>
	private bool dopysk;
	/// <summary>
	/// Static, so it is shared by all fon_5 instances. It ties the next sure_obj.buy to this card
	/// class rather than to another card's.
	/// </summary>
	public static bool down;
	private bool exit;
	float screenW, screenH;
	private float speed = 0.01f;
	/// <summary>
	/// Pointer multiplier while dragging. It rises 0.0001 per frame from 1.01 to 1.2, taking about
	/// 1,900 frames, so the card slowly outruns the pointer.
	/// </summary>
	float progress = 1.01f;
	float speed_2 = 0.01f;
	private Vector2 pos_pos = cube_fon.pos_mouse;
	void Start()
	{
		screenW = Screen.width;
		screenH = Screen.height;
		collider = gameObject.GetComponent<BoxCollider2D>();
		if (PlayerPrefs.GetInt("fon_5", 0) == 1)
		{
			collider.offset = new Vector2(0, 0);
			collider.size = new Vector2(5.072464f, 8.695652f);
		}
		Vector2 pos;
		// The home slot is at 1.49 screen widths, right of the visible area and equal to the
		// rightmost snap slot. On a 1080-px screen that is 1609.2 px.
		pos.x = screenW * 14.9f / 10f;
		pos.y = screenH * 2.2f / 10f;
		pos = Camera.main.ScreenToWorldPoint(pos);
		transform.position = pos;

	}

	void Update()
	{
		// Runs on every frame in which this card is the saved choice and yes.yes_ is still false.
		if (PlayerPrefs.GetInt("fon", 0) == 5 && !yes.yes_)
		{
			Instantiate(yes_, transform.position, transform.rotation);

		}
		if (cube_fon.yes)
		{

			speed_2 = 0.01f;
			if (!dopysk)
			{
				pos_pos = cube_fon.pos_mouse;
				pos_transform = transform.position;

			}
			if (Mathf.Abs(cube_fon.pos_mouse.x - Camera.main.ScreenToWorldPoint(Input.mousePosition).x) > 0.15f || dopysk == true)
			{
				// The target x is computed in pixels as anchor + progress × pointer − drag start,
				// and y is kept. Example: anchor 300, start 400, pointer 500 and progress 1.01
				// give 300 + 505 − 400 = 405.
				transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(Camera.main.WorldToScreenPoint(pos_transform).x + progress * Input.mousePosition.x - Camera.main.WorldToScreenPoint(cube_fon.pos_mouse).x, 0f)).x, transform.position.y), speed);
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

			dopysk = false;
			speed = 0.01f;
			progress = 1.01f;
			// The glide-back target reuses the drag formula with pos_pos in place of the live
			// pointer, moving 0.1 units per frame.
			if (fon_1.swipe == 1 && Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(Camera.main.WorldToScreenPoint(pos_transform).x + Camera.main.WorldToScreenPoint(pos_pos).x - Camera.main.WorldToScreenPoint(cube_fon.pos_mouse).x, 0f)).x) > 0.1f)
			{
				transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(Camera.main.WorldToScreenPoint(pos_transform).x + Camera.main.WorldToScreenPoint(pos_pos).x - Camera.main.WorldToScreenPoint(cube_fon.pos_mouse).x, 0f)).x, transform.position.y), 0.1f);
			}
			else
			{
				// Slots are at 1.7, 5, 8.3, 11.6 and 14.9 tenths of screen width. The bands are
				// tested in order and the first match wins. The tolerance is the world x of the
				// point 0.665 widths across. If no band matches, the card stays put.
				if (Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * 1.7f / 10f, 0)).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f / 10f, 0)).x || transform.position.x < Camera.main.ScreenToWorldPoint(new Vector2(screenW * 1.7f / 10f, 0)).x)
				{
					transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * 1.7f / 10f, 0)).x, transform.position.y), speed_2);
					// Grows by 0.06 per unscaled second up to 0.06. At 60 fps that is 0.001 per
					// frame, or about 50 frames from 0.01.
					if (speed_2 < (6f / 100f))
					{
						speed_2+= 6f/100f *Time.unscaledDeltaTime;
					}

				}
				else if (Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * 5f / 10f, 0)).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f / 10f, 0)).x)
				{
					transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * 5f / 10f, 0)).x, transform.position.y), 2f / 100f);

				}
				else if (Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * 8.3f / 10f, 0)).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f / 10f, 0)).x)
				{
					transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * 8.3f / 10f, 0)).x, transform.position.y), 2f / 100f);

				}
				else if (Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * 11.6f / 10f, 0)).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f / 10f, 0)).x)
				{
					transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * 11.6f / 10f, 0)).x, transform.position.y), 2f / 100f);

				}
				else if (Mathf.Abs(transform.position.x - Camera.main.ScreenToWorldPoint(new Vector2(screenW * 14.9f / 10f, 0)).x) <= Camera.main.ScreenToWorldPoint(new Vector2(screenW * 6.65f / 10f, 0)).x || transform.position.x > Camera.main.ScreenToWorldPoint(new Vector2(screenW * 14.9f / 10f, 0)).x)
				{
					transform.position = Vector2.MoveTowards(transform.position, new Vector2(Camera.main.ScreenToWorldPoint(new Vector2(screenW * 14.9f / 10f, 0)).x, transform.position.y), speed_2);
					if (speed_2 < (6f / 100f))
					{
						speed_2+= 6f/100f *Time.unscaledDeltaTime;

					}
				}

			}

		}
		// Both flags are cleared first so that one confirmation buys only once.
		if (sure_obj.buy==true && down == true)
		{
			 down = false;
			sure_obj.buy = false;
			money_ -= 500;
			PlayerPrefs.SetInt("money", money_);
			PlayerPrefs.SetInt("fon_5", 1);
			collider.offset = new Vector2(0, 0);
			collider.size = new Vector2(5.072464f, 8.695652f);

		}
	}
	private void OnMouseUp()
	{
		// A tap counts only when no drag occurred and fon_1.swipe is 0. Owned cards become the
		// selection. Otherwise a confirmation appears when at least 500 coins are held, or the
		// other prompt appears when fewer are held.
		if (!cry_.STOP && exit == false)
		{
			if (!dopysk && fon_1.swipe == 0)
			{
				if (PlayerPrefs.GetInt("fon_5", 0) == 1)
				{
					PlayerPrefs.SetInt("fon", 5);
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
		// Runs after every release, tap or not, and undoes the shrink from OnMouseDrag.
		transform.localScale = new Vector3(0.29f, 0.3004f, 0);
	}
	void OnMouseDown()
	{
		exit = false;
	}

	void OnMouseDrag()
	{
		if (cube_fon.yes && (exit == false) && PlayerPrefs.GetInt("fon", 0) != 5)
		{
			if (transform.localScale.x > 0.27f)
			{
				// From 0.29, two frames at 60 fps give 0.273 and then 0.257, after which the check
				// stops the shrinking.
				transform.localScale -= new Vector3(1f, 1f, 0f) * Time.deltaTime;
			}
		}

	}
}
