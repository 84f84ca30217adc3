/*
 * Grows this object's circle each unpaused frame and raises the static boom flag while it overlaps
 * an object tagged s1.
 */
using UnityEngine;

public class bombom : MonoBehaviour{
	private CircleCollider2D collider;

	static public bool boom;

	public float GrowthStep;


	// Use this for initialization
	void Start () {
		boom = false;

		collider = this.gameObject.GetComponent<CircleCollider2D> ();

	}
	// Update is called once per frame
	void Update () {
		if (!sphere_boom.pause) {
			// The step is inversely proportional to sphere_boom.boom: at 37 it equals deltaTime,
			// one unit of scale per second.
			GrowthStep = (18.5f / sphere_boom.boom) * Time.deltaTime * 2.0f;
			transform.localScale += new Vector3 (GrowthStep, GrowthStep, 0);
		}
	}
	void OnTriggerStay2D (Collider2D col){
		if (col.gameObject.tag == ("s1")) {
			boom = true;
		}
	}
	void OnTriggerExit2D (Collider2D col){
		if (col.gameObject.tag == ("s1")) {
			boom = false;
		}
	}
}
