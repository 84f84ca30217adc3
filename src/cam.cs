/*
 * Runs the play field each frame: it advances a ball timer and a bomb timer, shortens the ball
 * spawn interval and raises the bomb chance as score.score_1 grows, spawns balls and bombs at
 * random spots inside a screen margin, and redraws the score as digit prefabs. The PlayerPrefs
 * value "Sphere" (1, 2 or 3) picks the wall, ball and bomb prefabs, and the clone names the
 * placement checks look up. Start has to run first: it resets the static balls count and the spawn
 * interval and swaps in the chosen prefabs. The ball timer only runs while loading.destroy_ is
 * set.
 */
using UnityEngine;

public class cam : MonoBehaviour
{
    /// <summary>
    /// Start overwrites Sphere with the chosen skin's ball prefab and, for skins 2 and 3, box_1
    /// with that skin's wall prefab, so after Start these two fields hold the active prefabs.
    /// </summary>
    public GameObject Sphere, Sphere_1, Sphere_2, q, box_1, box_2, box_3;

    /// <summary>
    /// Read once in Start, so a later resolution or orientation change does not move the spawn
    /// area.
    /// </summary>
    float screenW;
    float screenH;
    /// <summary>
    /// Ball timer, advanced at twice real time and only while loading.destroy_ is set, so an
    /// interval of 30 means 15 real seconds; it goes back to 0 on each ball spawn.
    /// </summary>
    float time;
    /// <summary>
    /// One less than the number of digits in the score being drawn; counting starts from -1, and
    /// the end of Update puts it back to -1 every frame.
    /// </summary>
    private int top_digit = -1;
    float pos;
    /// <summary>
    /// Spawn point, filled in screen pixels and then replaced by its world position; balls and
    /// bombs share it, so a placement branch that does not run leaves the previous spot in it.
    /// </summary>
    Vector2 pos_puly;
    /// <summary>
    /// Score at the last shortening of spawn_interval; a jump of several points between frames
    /// counts as a single step.
    /// </summary>
    private int score_time = 0;
    private int score_shans = 0;
    /// <summary>
    /// Interval on the doubled ball timer; Start sets it to 30 regardless of this initializer.
    /// </summary>
    private float spawn_interval = 15;
    /// <summary>
    /// Static so other scripts can bump it; counts the balls in play this round (a scored ball
    /// takes itself off), and 0 means none is in play yet.
    /// </summary>
    public static int balls = 0;
    /// <summary>
    /// Chases score.score_1 one step per frame, so a score jump of 3 redraws the digits on three
    /// frames in a row.
    /// </summary>
    private int score_number = 0;
    public GameObject number_0;
    public GameObject number_1;
    public GameObject number_2;
    public GameObject number_3;
    public GameObject number_4;
    public GameObject number_5;
    public GameObject number_6;
    public GameObject number_7;
    public GameObject number_8;
    public GameObject number_9;
    private int digit= 0;
    Vector2 pos_number;
    /// <summary>
    /// Bomb roll timer at twice real time; above a score of 20 a roll happens each time it passes
    /// 5, about every 2.5 real seconds.
    /// </summary>
    float time_boom;
    /// <summary>
    /// Bomb prefab to spawn; for skins 2 and 3 Update overwrites it with boom_1 or boom_2 before
    /// spawning.
    /// </summary>
    public GameObject boom;
    public GameObject boom_1;
    public GameObject boom_2;
    /// <summary>
    /// Last roll; it is 1 at start and after each bomb, so no stale value can fall below shans
    /// before a new draw.
    /// </summary>
    float rand = 1f;
    /// <summary>
    /// Bomb chance threshold: 0.1 at first, raised 2% per score rise above 20 while under 0.5,
    /// which takes about 82 rises (1.02^82 is about 5.08).
    /// </summary>
    float shans = 0.1f;
    /// <summary>
    /// Rolls since the last bomb; five rolls force a bomb, and from the third roll a draw below
    /// shans triggers one.
    /// </summary>
    int kol_rand_shans;
    // Use this for initialization
    void Start()
    {
        screenW = Screen.width;
        screenH = Screen.height;
        // balls is static and outlives a scene reload, so it and the spawn state are reset here;
        // spawn_interval 30 gives 15 real seconds between timed spawns at first.
        top_digit = -1;
        spawn_interval = 30f;
        score_time = 0;
        balls = 0;
        // Music volume is the stored "voice" level only when "voise_no_yes" is nonzero, otherwise
        // muted; Camera.main must carry an AudioSource for either line to work.
        if (PlayerPrefs.GetInt("voise_no_yes", 0) != 0)
        {
            Camera.main.GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("voice", 0);
        }
        else
        {
            Camera.main.GetComponent<AudioSource>().volume = 0;
        }
        // Skins 2 and 3 swap box_2 or box_3 into box_1; 1 or any other value keeps box_1.
        if (PlayerPrefs.GetInt("Sphere", 0) == 1)
        {
            box_1 = box_1;
        }
        else if (PlayerPrefs.GetInt("Sphere", 0) == 2)
        {
            box_1 = box_2;
        }
        else if (PlayerPrefs.GetInt("Sphere", 0) == 3)
        {
            box_1 = box_3;
        }
        Instantiate(box_1, box_1.transform.position, box_1.transform.rotation);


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
    }
    void Update()
    {
        if (loading.destroy_)
        {
            time += Time.deltaTime * 2f;
        }

        time_boom += Time.deltaTime * 2f;
        // Once per score rise past score_shans, with the score above 20, shans is multiplied by
        // 1.02, e.g. 0.1 becomes 0.102.
        if (score_shans < score.score_1 && shans < 0.5f && score.score_1 > 20)
        {
            shans *= 1.02f;
            score_shans = score.score_1;
        }
        // The spawn interval shrinks by the same factor per score rise until it is 4 or less; from
        // 30 that takes about 102 rises.
        if (score_time < score.score_1 && spawn_interval>4f)
        {
            spawn_interval /= 1.02f;
            score_time = score.score_1;
        }
        // With two balls counted and the interval under 8, it is pushed back to 10, and later
        // score rises shrink it again from there.
        if(spawn_interval<8 && balls == 2)
        {
            spawn_interval = 10f;
        }
        if (time_boom > 5f && score.score_1 > 20)
        {
            kol_rand_shans++;
            rand = Random.value;
            time_boom = 0;
        }
        // A bomb is due after five rolls, or from the third roll when the last draw was below
        // shans; if the conditions below fail it stays due while rolls keep counting.
        if(kol_rand_shans>4 || (rand < shans && kol_rand_shans >= 3))
        {
            // The reroll loops below read the ball clone's transform by name, so a ball has to be
            // in the scene; time > 1 means at least half a real second since the last ball spawn.
            if (score.score_1 >= 20 && time > 1f && balls != 0)
            {
                // Each skin branch picks its bomb prefab, then redraws y until it lies between 10%
                // and 90% of the screen height and x between 15% and 85% of the width, e.g. y in
                // 100..900 on a 1000-pixel-high screen.
                if (PlayerPrefs.GetInt("Sphere", 0) == 3)
                {
                    boom = boom_2;
                    do
                    {
                        pos = Random.value * screenH;
                    } while (pos > screenH * 9f / 10 || pos < screenH * 1f / 10);
                    pos_puly.y = pos;
                    do
                    {
                        pos = Random.value * screenW;
                    } while (pos > screenW*8.5f / 10 || pos < screenW*1.5f / 10);
                    pos_puly.x = pos;
                    // The Vector2 reaches ScreenToWorldPoint with z 0, and only x and y of the
                    // result are kept.
                    pos_puly = Camera.main.ScreenToWorldPoint(pos_puly);
                    // Rerolls only while the spot is within 1 unit of both the ball and the bomb,
                    // or of the ball while no bomb is there; the names must match the clone names
                    // of this skin's prefabs.
                    while (Mathf.Abs((pos_puly - new Vector2(GameObject.Find("Sphere norm(Clone)").transform.position.x, GameObject.Find("Sphere norm(Clone)").transform.position.y)).magnitude) < 1f &&
                        (GameObject.Find("boom_2(Clone)") == null || Mathf.Abs((pos_puly - new Vector2(GameObject.Find("boom_2(Clone)").transform.position.x, GameObject.Find("boom_2(Clone)").transform.position.y)).magnitude) < 1f))
                    {
                        do
                        {
                            pos = Random.value * screenH;
                        } while (pos > screenH * 9f / 10 || pos < screenH * 1f / 10);
                        pos_puly.y = pos;
                        do
                        {
                            pos = Random.value * screenW;
                        } while (pos > screenW * 8.5f / 10 || pos < screenW * 1.5f / 10);
                        pos_puly.x = pos;
                        pos_puly = Camera.main.ScreenToWorldPoint(pos_puly);
                    }
                }
                else if (PlayerPrefs.GetInt("Sphere", 0) == 2)
                {
                    boom = boom_1;
                    do
                    {
                        pos = Random.value * screenH;
                    } while (pos > screenH * 9f / 10 || pos < screenH * 1f / 10);
                    pos_puly.y = pos;
                    do
                    {
                        pos = Random.value * screenW;
                    } while (pos > screenW * 8.5f / 10 || pos < screenW * 1.5f / 10);
                    pos_puly.x = pos;
                    pos_puly = Camera.main.ScreenToWorldPoint(pos_puly);
                    while (Mathf.Abs((pos_puly - new Vector2(GameObject.Find("тест 1(Clone)").transform.position.x, GameObject.Find("тест 1(Clone)").transform.position.y)).magnitude) < 1f &&
                        (GameObject.Find("boom(Clone)") == null || Mathf.Abs((pos_puly - new Vector2(GameObject.Find("boom(Clone)").transform.position.x, GameObject.Find("boom(Clone)").transform.position.y)).magnitude) < 1f))
                    {
                        do
                        {
                            pos = Random.value * screenH;
                        } while (pos > screenH * 9f / 10 || pos < screenH * 1f / 10);
                        pos_puly.y = pos;
                        do
                        {
                            pos = Random.value * screenW;
                        } while (pos > screenW * 8.5f / 10 || pos < screenW * 1.5f / 10);
                        pos_puly.x = pos;
                        pos_puly = Camera.main.ScreenToWorldPoint(pos_puly);
                    }
                }
                else if (PlayerPrefs.GetInt("Sphere", 0) == 1)
                {
                    boom = boom;
                    do
                    {
                        pos = Random.value * screenH;
                    } while (pos > screenH * 9f / 10 || pos < screenH * 1f / 10);
                    pos_puly.y = pos;
                    do
                    {
                        pos = Random.value * screenW;
                    } while (pos > screenW * 8.5f / 10 || pos < screenW * 1.5f / 10);
                    pos_puly.x = pos;
                    pos_puly = Camera.main.ScreenToWorldPoint(pos_puly);
                    while (Mathf.Abs((pos_puly - new Vector2(GameObject.Find("ВАУ(Clone)").transform.position.x, GameObject.Find("ВАУ(Clone)").transform.position.y)).magnitude) < 1f &&
                        (GameObject.Find("boom_1(Clone)") == null || Mathf.Abs((pos_puly - new Vector2(GameObject.Find("boom_1(Clone)").transform.position.x, GameObject.Find("boom_1(Clone)").transform.position.y)).magnitude) < 1f))
                    {
                        do
                        {
                            pos = Random.value * screenH;
                        } while (pos > screenH * 9f / 10 || pos < screenH * 1f / 10);
                        pos_puly.y = pos;
                        do
                        {
                            pos = Random.value * screenW;
                        } while (pos > screenW * 8.5f / 10 || pos < screenW * 1.5f / 10);
                        pos_puly.x = pos;
                        pos_puly = Camera.main.ScreenToWorldPoint(pos_puly);
                    }
                }
                // With a Sphere value outside 1 to 3 no branch runs and the bomb goes to whatever
                // spot pos_puly last held.
                Instantiate(boom, pos_puly, boom.transform.rotation);
                // Clearing rand, time_boom and the roll count restarts the bomb cycle, so the next
                // bomb needs at least three new rolls.
                rand = 1f;
                time_boom = 0;
                kol_rand_shans = 0;
            }
        }
        // Regular ball spawn; the interval shrinks with score.
        if (time > spawn_interval)
        {
            if (PlayerPrefs.GetInt("Sphere", 0) == 3)
            {
                // q holds the skin 3 ball clone for the reroll test, which needs that clone to be
                // found.
                q = GameObject.Find("Sphere norm(Clone)");
                do
                {
                    pos = Random.value * screenH;
                } while (pos > screenH * 9f / 10 || pos < screenH * 1f / 10);
                pos_puly.y = pos;
                do
                {
                    pos = Random.value * screenW;
                } while (pos > screenW * 8.5f / 10  || pos < screenW * 1.5f / 10);
                pos_puly.x = pos;
                pos_puly = Camera.main.ScreenToWorldPoint(pos_puly);
                while (Vector2.Distance(pos_puly, new Vector2(q.transform.position.x, q.transform.position.y)) < 1f &&
                       (GameObject.Find("boom_2(Clone)") == null || Mathf.Abs((pos_puly - new Vector2(GameObject.Find("boom_2(Clone)").transform.position.x, GameObject.Find("boom_2(Clone)").transform.position.y)).magnitude) < 1f))
                {
                    do
                    {
                        pos = Random.value * screenH;
                    } while (pos > screenH * 9f / 10 || pos < screenH * 1f / 10);
                    pos_puly.y = pos;
                    do
                    {
                        pos = Random.value * screenW;
                    } while (pos > screenW * 8.5f / 10 || pos < screenW * 1.5f / 10);
                    pos_puly.x = pos;
                    pos_puly = Camera.main.ScreenToWorldPoint(pos_puly);
                }
            }
            else if (PlayerPrefs.GetInt("Sphere", 0) == 2)
            {
                do
                {
                    pos = Random.value * screenH;
                } while (pos > screenH * 9f / 10 || pos < screenH * 1f / 10);
                pos_puly.y = pos;
                do
                {
                    pos = Random.value * screenW;
                } while (pos > screenW * 8.5f / 10 || pos < screenW * 1.5f / 10);
                pos_puly.x = pos;
                pos_puly = Camera.main.ScreenToWorldPoint(pos_puly);
                while (Mathf.Abs((pos_puly - new Vector2(GameObject.Find("тест 1(Clone)").transform.position.x, GameObject.Find("тест 1(Clone)").transform.position.y)).magnitude) < 1f &&
                    (GameObject.Find("boom(Clone)") == null || Mathf.Abs((pos_puly - new Vector2(GameObject.Find("boom(Clone)").transform.position.x, GameObject.Find("boom(Clone)").transform.position.y)).magnitude) < 1f))
                {
                    do
                    {
                        pos = Random.value * screenH;
                    } while (pos > screenH * 9f / 10 || pos < screenH * 1f / 10);
                    pos_puly.y = pos;
                    do
                    {
                        pos = Random.value * screenW;
                    } while (pos > screenW * 8.5f / 10 || pos < screenW * 1.5f / 10);
                    pos_puly.x = pos;
                    pos_puly = Camera.main.ScreenToWorldPoint(pos_puly);
                }
            }
            else if (PlayerPrefs.GetInt("Sphere", 0) == 1)
            {
                do
                {
                    pos = Random.value * screenH;
                } while (pos > screenH * 9f / 10 || pos < screenH * 1f / 10);
                pos_puly.y = pos;
                do
                {
                    pos = Random.value * screenW;
                } while (pos > screenW * 8.5f / 10 || pos < screenW * 1.5f / 10);
                pos_puly.x = pos;
                pos_puly = Camera.main.ScreenToWorldPoint(pos_puly);
                while (Mathf.Abs((pos_puly - new Vector2(GameObject.Find("ВАУ(Clone)").transform.position.x, GameObject.Find("ВАУ(Clone)").transform.position.y)).magnitude) < 1f &&
                    (GameObject.Find("boom_1(Clone)") == null || Mathf.Abs((pos_puly - new Vector2(GameObject.Find("boom_1(Clone)").transform.position.x, GameObject.Find("boom_1(Clone)").transform.position.y)).magnitude) < 1f))
                {
                    do
                    {
                        pos = Random.value * screenH;
                    } while (pos > screenH * 9f / 10 || pos < screenH * 1f / 10);
                    pos_puly.y = pos;
                    do
                    {
                        pos = Random.value * screenW;
                    } while (pos > screenW * 8.5f / 10 || pos < screenW * 1.5f / 10);
                    pos_puly.x = pos;
                    pos_puly = Camera.main.ScreenToWorldPoint(pos_puly);
                }
            }
            // balls counts this ball and time restarts, so the next timed spawn is a full
            // spawn_interval away.
            Instantiate(Sphere, pos_puly, Sphere.transform.rotation);
            balls += 1;
            time = 0;
        }
        // With nothing counted in play and loading done, a ball spawns at once without the
        // distance check; this runs after the timed spawn, so both cannot fire on one frame.
        if (balls == 0)
        {
            if (loading.destroy_)
            {
                do
                {
                    pos = Random.value * screenH;
                } while (pos > screenH * 9f / 10 || pos < screenH * 1f / 10);
                pos_puly.y = pos;
                do
                {
                    pos = Random.value * screenW;
                } while (pos > screenW * 8.5f / 10 || pos < screenW * 1.5f / 10);
                pos_puly.x = pos;
                pos_puly = Camera.main.ScreenToWorldPoint(pos_puly);
                Instantiate(Sphere, pos_puly, Sphere.transform.rotation);
                balls += 1;
                time = 0;
            }
        }
        // The whole of score.score_1 is redrawn as digit prefabs, rightmost digit first.
        if (score_number != score.score_1)
        {
            int number = score.score_1;
            // Counts digits: for score 345 the loop runs three times, leaving top_digit at 2.
            while(number >= 1)
            {
                top_digit++;
                number /= 10;
            }
            // Screen.height/2 is integer division; the conversion also maps the stale x, which is
            // replaced just below.
            pos_number.y = Screen.height/2;
            pos_number = Camera.main.ScreenToWorldPoint(pos_number);
            // The rightmost digit goes to x = top_digit - 0.25 and each next one 1.5 units left:
            // 345 puts 5 at 1.75, 4 at 0.25 and 3 at -1.25, and a single digit sits at 0; a score
            // of 0 draws nothing.
            if (top_digit > 0)
            {
                pos_number.x = top_digit - 0.25f;
            }
            else if (top_digit == 0)
            {
                pos_number.x = 0;
            }
            number = score.score_1;
            while (number >= 1)
            {
                digit = number%10;
                if (digit == 0)
                {
                    // Every digit prefab below is placed with number_0's rotation.
                    Instantiate(number_0, pos_number, number_0.transform.rotation);
                }
                else if (digit == 1)
                {
                    Instantiate(number_1, pos_number, number_0.transform.rotation);
                }
                else if (digit == 2)
                {
                    Instantiate(number_2, pos_number, number_0.transform.rotation);
                }
                else if (digit == 3)
                {
                    Instantiate(number_3, pos_number, number_0.transform.rotation);
                }
                else if (digit == 4)
                {
                    Instantiate(number_4, pos_number, number_0.transform.rotation);
                }
                else if (digit == 5)
                {
                    Instantiate(number_5, pos_number, number_0.transform.rotation);
                }
                else if (digit == 6)
                {
                    Instantiate(number_6, pos_number, number_0.transform.rotation);
                }
                else if (digit == 7)
                {
                    Instantiate(number_7, pos_number, number_0.transform.rotation);
                }
                else if (digit == 8)
                {
                    Instantiate(number_8, pos_number, number_0.transform.rotation);
                }
                else if (digit == 9)
                {
                    Instantiate(number_9, pos_number, number_0.transform.rotation);
                }
                number /= 10;
                pos_number.x -= 1.5f;
                
            }
            score_number++;
        }
        top_digit = -1;
    }
}
