/*
 * Lets the player draw a line with the mouse as world-space points, which are fed both to the
 * LineRenderer for display and to the EdgeCollider2D for physics. A press clears the old line and
 * starts a stroke. While the button is held, each move adds a point and its distance to dlina, and
 * the oldest point is dropped once dlina reaches dlina_max. A release, or either static stay flag,
 * ends the stroke and starts a fade. The line is cleared after the fade time passes, or when
 * cam.balls returns to zero after del_line was 1. dlina_max shrinks as score.score_1 rises, and
 * more slowly at higher PlayerPrefs "line_dlina" levels.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(EdgeCollider2D))]
[RequireComponent(typeof(LineRenderer))]

public class line_renderer : MonoBehaviour
{
    LineRenderer line;
    bool isMousePressed;
    List<Vector2> poinsOfLine;
    Vector3 mousePos;
    Vector3 mousePos_do;
    EdgeCollider2D collider;
    public float dlina;
    float dlina_max = 1.5f;
    int score_dlin;
    float time;
    float time_global;
    int del_line = 1;
    bool yes, down;
    float color_a;
    float talant_line_dlina;
    public Material cerebro;
    public Material gold;
    void Start()
    {
        time_global = 0;
        dlina = 0;
        dlina_max = 1.5f;
        score_dlin = 0;
        time = 0;
        color_a = 1f;
        // Stored levels 0 to 4 lower the divisor used to shrink dlina_max; any other value keeps
        // talant_line_dlina at 0.
        if (PlayerPrefs.GetInt("line_dlina", 0) == 0) { talant_line_dlina = 0; }
        else if (PlayerPrefs.GetInt("line_dlina", 0) == 1) { talant_line_dlina = 0.005f; }
        else if (PlayerPrefs.GetInt("line_dlina", 0) == 2) { talant_line_dlina = 0.010f; }
        else if (PlayerPrefs.GetInt("line_dlina", 0) == 3) { talant_line_dlina = 0.015f; }
        else if (PlayerPrefs.GetInt("line_dlina", 0) == 4) { talant_line_dlina = 0.025f; }
        // Uses the LineRenderer fetched in Awake, which Unity runs before Start.
        line.material = gold;
    }
    void Awake()
    {
        line = gameObject.GetComponent<LineRenderer>();
        line.SetVertexCount(0);
        isMousePressed = false;
        poinsOfLine = new List<Vector2>();
        collider = gameObject.GetComponent<EdgeCollider2D>();
    }
    void Update()
    {
        // del_line keeps the last nonzero ball count, so the clear test below can see cam.balls
        // fall from 1 to 0.
        if (cam.balls != 0)
        {
            del_line = cam.balls;
        }
        // The score must pass score_dlin by at least 2. With level 0, each such step divides by
        // 1.03, so 1.5 becomes about 1.456; at level 4 the divisor is 1.005. Shrinking stops once
        // the cap is 0.6 or less.
        if (score_dlin < score.score_1 - 1 && dlina_max > 0.6f)
        {
            dlina_max /= (1.030f - talant_line_dlina);
            score_dlin = score.score_1;
        }
        // loading sets destroy_ just before the overlay removes itself, so presses are ignored
        // until then and while the game is paused.
        if (Input.GetMouseButtonDown(0) && Time.timeScale != 0 && loading.destroy_)
        {
            down = true;
            color_a = 1f;
            GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, color_a);
            yes = false;
            time = 0;
            time_global = 0;
            isMousePressed = true;
            line.SetVertexCount(0);
            poinsOfLine.Clear();
            // Stays off until the stroke has at least two points.
            collider.enabled = false;
            mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePos.z = 0;
        }
        else if ((Input.GetMouseButtonUp(0) || sharici.stay || sphere_boom.stay)) 
        {
            down = false;
            yes = true;
            dlina = 0;
            isMousePressed = false;
            sharici.stay = false;
            sphere_boom.stay = false;
        }
        else if (Input.GetMouseButtonUp(0) && time_global < 0.1f && dlina < 0.1f)
        {
            dlina = 0f;
            isMousePressed = false;
            sharici.stay = false;
            sphere_boom.stay = false;
        }
        if (yes)
        {
            
            // time runs at twice scaled speed, so the clear below comes 0.6 scaled seconds after
            // the stroke ends.
            time += Time.deltaTime * 2f;
            GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, color_a);
            // Each frame keeps 1 - 1/48 of the alpha, for example 1 becomes about 0.979.
            color_a -= color_a / 1.2f / 40f;

        }
        // && binds tighter than ||, so the `!down` check applies only to the ball-count test, not
        // to the time limit.
        if (time > 1.2f || (del_line == 1 && cam.balls == 0) && !down)
        {
            color_a = 1f;
            yes = false;
            line.SetVertexCount(0);
            poinsOfLine.Clear();
            collider.enabled = false;
            time = 0f;
            del_line = cam.balls;
        }
        if (isMousePressed)
        {
            time_global += Time.deltaTime * 2f;
            if (dlina >= dlina_max && poinsOfLine.Count > 1)
            {
                // Once the drawn length reaches the cap, the oldest segment is dropped and its
                // length subtracted, so the line keeps a roughly constant length while dragging.
                // The length also counts the move from the press point, which is not stored, so a
                // first move past the cap leaves one point and nothing to drop yet.
                dlina -= Mathf.Abs((poinsOfLine[0] - poinsOfLine[1]).magnitude);
                poinsOfLine.RemoveAt(0);
                
                for (int i = 0; i < poinsOfLine.Count; i++)
                {
                    
                    line.SetPosition(i, poinsOfLine[i]);
                }
                line.SetVertexCount(poinsOfLine.Count);
            }
            mousePos_do = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            mousePos_do.z = 0;
            // mousePos is the last added point or the press point. Moves of 0.03 units or less are
            // skipped, which keeps the point count down.
            if (Mathf.Abs((mousePos_do - mousePos).magnitude) > 0.03f)
            {
                dlina += Mathf.Abs((mousePos_do - mousePos).magnitude);
                mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                mousePos.z = 0;
                poinsOfLine.Add(mousePos);
                line.SetVertexCount(poinsOfLine.Count);
                line.SetPosition(poinsOfLine.Count - 1, poinsOfLine[poinsOfLine.Count - 1]);
                if (poinsOfLine.Count > 1)
                {
                    // EdgeCollider2D needs at least two points.
                    collider.points = poinsOfLine.ToArray();
                    collider.enabled = true;
                }
                // Until the stroke is older than 0.1 and longer than 0.07 units, the collider
                // stays a trigger and does not physically block bodies.
                if (time_global > 0.1f && dlina > 0.07f)
                {
                    collider.isTrigger = false;
                }
                else collider.isTrigger = true;
            }
        }
    }
}
