/*
 * On scene start, adds the static score_1 to a "money" total saved in PlayerPrefs, then draws two
 * numbers as rows of digit prefabs: the round score near the top and the saved "hight" value below
 * it. Each number is drawn in three steps: count its digits, turn a screen height into a world
 * position centred on x = 0, then spawn one prefab per digit from right to left. Drawing consumes
 * score_1, so round_score keeps a copy. A negative value draws no digits, since both the zero
 * check and the loops miss it.
 */
using UnityEngine;

public class score : MonoBehaviour {

    int money;

    /// <summary>
    /// Read in Start and divided down to zero there, so it no longer holds the round's score after
    /// this component starts.
    /// </summary>
    public static int score_1;
    public static int round_score;
    /// <summary>
    /// Working copies used only to count digits, so the values themselves survive until they are
    /// drawn.
    /// </summary>
    int score_1_clone;
    int score_;
    int score_clone;
    int digit;


    /// <summary>
    /// Digit prefabs chosen by digit value, number_0 for 0 through number_9 for 9.
    /// </summary>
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


    Vector2 pos;
    int top_digit = -1;
    void Start () {
        // The digit loop below divides score_1 down to zero, so round_score keeps the round's
        // score for other code to read.
        round_score = score_1;

        // The round score is added each time Start runs. Because score_1 is zero afterwards, a
        // repeat start adds nothing unless score_1 is set again.
        money = PlayerPrefs.GetInt("money", 0);
        money = money + score_1;
        PlayerPrefs.SetInt("money",money);


        // "hight" is only read here with a default of 0; this component never writes it.
        score_ = PlayerPrefs.GetInt("hight", 0);




        score_1_clone = score_1;

        // top_digit ends as the digit count minus one. For 345 it is 2; for 0 it is set to 0 so a
        // single digit is still centred.
        if(score_1_clone == 0) {
            top_digit = 0;
        }

        while(score_1_clone >= 1)
        {
            top_digit++;
            score_1_clone = score_1_clone / 10;
        }

        // Unity screen y counts from the bottom, so 8.35/10 puts the row near the top of the
        // screen.
        pos.y = Screen.height * 8.35f / 10f;
       
        // The Vector2 widens to a Vector3 with z = 0, and the result narrows back, dropping z.
        pos = Camera.main.ScreenToWorldPoint(pos);

        // Digits are 0.5 units apart, so starting the rightmost at top_digit*0.25 centres the row on
        // x = 0. For 345 the digits land at 0.5, 0 and -0.5.
        pos.x = top_digit * 0.25f;
        
       

        if (score_1 == 0)
        {
            Instantiate(number_0, pos, number_0.transform.rotation);

        }


        // Digits come out least significant first, so the rightmost sprite is spawned first and
        // each step moves left 0.5. For 345 the order is 5, 4, 3.
        while (score_1 >= 1)
        {

            digit = score_1 % 10;

            if (digit == 0)
            {
                Instantiate(number_0, pos, number_0.transform.rotation);
            }
            else if (digit == 1)
            {
                // Every digit is spawned with number_0's rotation, so all digits share one
                // orientation.
                Instantiate(number_1, pos, number_0.transform.rotation);
            }
            else if (digit == 2)
            {
                Instantiate(number_2, pos, number_0.transform.rotation);
            }
            else if (digit == 3)
            {
                Instantiate(number_3, pos, number_0.transform.rotation);
            }
            else if (digit == 4)
            {
                Instantiate(number_4, pos, number_0.transform.rotation);
            }
            else if (digit == 5)
            {
                Instantiate(number_5, pos, number_0.transform.rotation);
            }
            else if (digit == 6)
            {
                Instantiate(number_6, pos, number_0.transform.rotation);
            }
            else if (digit == 7)
            {
                Instantiate(number_7, pos, number_0.transform.rotation);
            }
            else if (digit == 8)
            {
                Instantiate(number_8, pos, number_0.transform.rotation);
            }
            else if (digit == 9)
            {
                Instantiate(number_9, pos, number_0.transform.rotation);
            }




            score_1 = score_1 / 10;
            pos.x -= 0.5f;


        }


        // top_digit is reset so the best score's digit count starts fresh.
        top_digit = -1;



        score_clone = score_;

        if (score_clone == 0)
        {
            top_digit = 0;
        }

        while (score_clone >= 1)
        {
            top_digit++;
            score_clone = score_clone / 10;
        }




        // The best-score row sits lower, at 62% of screen height.
        pos.y = Screen.height * 6.2f / 10f;

        pos = Camera.main.ScreenToWorldPoint(pos);

        pos.x = top_digit * 0.25f;




        if (score_ == 0)
        {
            Instantiate(number_0, pos, number_0.transform.rotation);
        }


        // Dividing score_ to zero changes only this field; the value saved under "hight" stays as
        // it was.
        while (score_ >= 1)
        {

            digit = score_ % 10;

            if (digit == 0)
            {
                Instantiate(number_0, pos, number_0.transform.rotation);
            }
            else if (digit == 1)
            {
                Instantiate(number_1, pos, number_0.transform.rotation);
            }
            else if (digit == 2)
            {
                Instantiate(number_2, pos, number_0.transform.rotation);
            }
            else if (digit == 3)
            {
                Instantiate(number_3, pos, number_0.transform.rotation);
            }
            else if (digit == 4)
            {
                Instantiate(number_4, pos, number_0.transform.rotation);
            }
            else if (digit == 5)
            {
                Instantiate(number_5, pos, number_0.transform.rotation);
            }
            else if (digit == 6)
            {
                Instantiate(number_6, pos, number_0.transform.rotation);
            }
            else if (digit == 7)
            {
                Instantiate(number_7, pos, number_0.transform.rotation);
            }
            else if (digit == 8)
            {
                Instantiate(number_8, pos, number_0.transform.rotation);
            }
            else if (digit == 9)
            {
                Instantiate(number_9, pos, number_0.transform.rotation);
            }
           
            score_ = score_ / 10;
            pos.x -= 0.5f;


        }

    }


}
