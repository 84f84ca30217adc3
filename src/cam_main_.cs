/*
 * Drives the menu field: Start initializes the Appodeal ads SDK, fills first-run PlayerPrefs
 * defaults, sets the music volume, frames the screen with six wall copies and picks the ball skin,
 * and Update keeps dropping balls near the screen center. The first five balls come one real
 * second apart regardless of loading; after that one comes every half second, but only while
 * loading.destroy_ is set. Escape opens the quit prefab unless mute.stay is set. The static balls
 * here is a counter of its own, separate from cam.balls.
 */
using AppodealAds.Unity.Api;
using UnityEngine;

public class cam_main_ : MonoBehaviour
{
    public GameObject Sphere, Sphere_1, Sphere_2, box_1, box_2, new_laung, quit;

    float screenW;
    float screenH;
    public float time;
    public float pos;
    Vector2 pos_puly;
    private int score_time = 0;
    public float time_scale = 15;
    public static int balls = 0;
    Vector2 pos_;
    int start = 0;
    public GameObject load;
    /// <summary>
    /// Moves x onto the world x of a screen column and keeps its own y; pos_ is shared with pos_y,
    /// so the stale y converted alongside is thrown away.
    /// </summary>
    void pos_x(GameObject x, float screenW_)
    {
        pos_.x = screenW_;
        pos_ = Camera.main.ScreenToWorldPoint(pos_);
        pos_.y = x.transform.position.y;
        x.transform.position = pos_;
    }
    void pos_y(GameObject x, float screenH_)
    {
        pos_.y = screenH_;
        pos_ = Camera.main.ScreenToWorldPoint(pos_);
        pos_.x = x.transform.position.x;
        x.transform.position = pos_;
    }
    /// <summary>
    /// Awake runs before Start, so the load prefab exists before the walls and balls whenever
    /// loading.level is 0 or more; its scale is forced to 1.
    /// </summary>
    void Awake()
    {
        if (loading.level >= 0)
        {
            GameObject a = Instantiate(load, load.transform.position, load.transform.rotation) as GameObject;
            a.transform.localScale = new Vector3(1f, 1f, 1);
        }
    }
    void Start()
    {
        screenW = Screen.width;
        screenH = Screen.height;
        Appodeal.initialize ("YOUR_APPODEAL_APP_KEY", 3);
        if (!PlayerPrefs.HasKey("language"))
        {
            Instantiate(new_laung, new_laung.transform.position, new_laung.transform.rotation);
        }
        // Creates the "hight" entry at 0 on a first run and leaves any stored value alone.
        if (!PlayerPrefs.HasKey("hight"))
        {
            PlayerPrefs.SetInt("hight", 0);
        }
        if (PlayerPrefs.GetInt("voise_no_yes", 0) != 0)
        {
            Camera.main.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("voice", 0);
        }
        else
        {
            Camera.main.GetComponent<AudioSource>().volume = 0;
        }
        // St and Sp start at box_1's y mirrored, Su and Sur at its own y; pos_x then puts Su and
        // Sp on the left edge and St and Sur on the right, while the box_2 copies go to the top
        // (St_) and bottom (Sp_) at box_2's x.
        GameObject St = Instantiate(box_1, new Vector2(box_1.transform.position.x, box_1.transform.position.y * -1), box_1.transform.rotation) as GameObject;
        GameObject Sp = Instantiate(box_1, new Vector2(box_1.transform.position.x, box_1.transform.position.y * -1), box_1.transform.rotation) as GameObject;
        GameObject Su = Instantiate(box_1, box_1.transform.position, box_1.transform.rotation) as GameObject;
        GameObject Sur = Instantiate(box_1, box_1.transform.position, box_1.transform.rotation) as GameObject;
        GameObject Sp_ = Instantiate(box_2, box_2.transform.position, box_2.transform.rotation) as GameObject;
        GameObject St_ = Instantiate(box_2, box_2.transform.position, box_2.transform.rotation) as GameObject;
        pos_x(Su, 0);
        pos_x(Sp, 0);
        pos_y(St_, screenH);
        pos_x(St, screenW);
        pos_x(Sur, screenW);
        pos_y(Sp_, 0);
        // A first run defaults the skin to 2, which cam also reads.
        if (!PlayerPrefs.HasKey("Sphere"))
        {
            PlayerPrefs.SetInt("Sphere", 2);
        }
        if (PlayerPrefs.GetInt("Sphere", 0) == 1)
        {
            Sphere = Sphere;
        }
        else if (PlayerPrefs.GetInt("Sphere", 0) == 2)
        {
            Sphere = Sphere_1;
        }
        else if (PlayerPrefs.GetInt("Sphere", 0) == 3)
        {
            Sphere = Sphere_2;
        }
        time_scale = 15f;
        score_time = 0;
        balls = 0;
    }
    void Update()
    {
        time += Time.deltaTime * 2f;
        if (time > 1f && start > 4)
        {
            if (loading.destroy_)
            {
                do
                {
                    // The spawn box is 40% to 75% of the height and 35% to 65% of the width, e.g.
                    // x in 350..650 on a 1000-pixel-wide screen.
                    pos = Random.value * screenH;
                } while (pos > screenH * 7.5f / 10 || pos < screenH * 4f / 10);
                pos_puly.y = pos;
                do
                {
                    pos = Random.value * screenW;
                } while (pos > screenW * 6.5f / 10 || pos < screenW * 3.5f / 10);
                pos_puly.x = pos;
                pos_puly = Camera.main.ScreenToWorldPoint(pos_puly);
                Instantiate(Sphere, pos_puly, Sphere.transform.rotation);
                balls++;
                time = 0;
            }
        }
        if(time > 2f && start <= 4)
        {
            do
            {
                pos = Random.value * screenH;
            } while (pos > screenH * 7.5f / 10 || pos < screenH * 4f / 10);
            pos_puly.y = pos;
            do
            {
                pos = Random.value * screenW;
            } while (pos > screenW * 6.5f / 10 || pos < screenW * 3.5f / 10);
            pos_puly.x = pos;
            pos_puly = Camera.main.ScreenToWorldPoint(pos_puly);
            Instantiate(Sphere, pos_puly, Sphere.transform.rotation);
            balls++;
            time = 0;
            start++;
        }
        // Each press while mute.stay is clear spawns another quit prefab.
        if (Input.GetKeyDown(KeyCode.Escape) && !mute.stay)
        {
            Instantiate(quit, quit.transform.position, quit.transform.rotation);
        }
    }
}
