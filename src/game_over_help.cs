using UnityEngine;
public class game_over_help : MonoBehaviour {
    private float time=0;
    public GameObject load;
    private bool done = false;
    // Use this for initialization
	void Start () {
        done = false;
	}
	
	// Update is called once per frame
	void Update () {
        // Time runs at double speed, so the save and load happen about half a second after Start.
        time += Time.deltaTime * 2f;
        // done keeps the save and the spawn to one run.
        if (time>1&&!done)
        {
            // Marks the tutorial as done before the loader is spawned.
            PlayerPrefs.SetInt("tutor", 1);
            done = true;
            Instantiate(load, load.transform.position, load.transform.rotation);
            loading.level = 0;
        }
	}
}
