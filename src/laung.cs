/*
 * Each frame, shows en or ru according to the saved "language" (1 or 2); other values keep the
 * current sprite. Start stretches y to 1.25 when govno_kod is 15 and the language is 2.
 */
using UnityEngine;

public class laung : MonoBehaviour {
    public Sprite en;
    public Sprite ru;

    // Use this for initialization
    void Start () {
        if(govno_kod == 15 && PlayerPrefs.GetInt("language", 0) == 2)
        {
            transform.localScale = new Vector3(transform.localScale.x, 1.25f,transform.localScale.z);
        }
	}
    public int govno_kod;
    // Update is called once per frame
    void Update () {
        if (PlayerPrefs.GetInt("language", 0) == 1)
        {
            GetComponent<SpriteRenderer>().sprite = en;
        }
        else if (PlayerPrefs.GetInt("language", 0) == 2)
        {
            GetComponent<SpriteRenderer>().sprite = ru;
        }
    }
}
