/*
 * Draws a fading trail that follows the static point line_.pos_pos_pos, keeping only the newest
 * stretch of path and adding an edge collider once the trail has more than two points. The static
 * flag t is cleared in Start, so the first Update clears the trail and starts recording. When
 * game_help.stay or game_help_boom.stay is raised, recording stops and both flags are cleared. The
 * trail then fades for about 0.6 s, after which its points and collider are discarded.
 */
using UnityEngine;
using System.Collections.Generic;

[RequireComponent(typeof(EdgeCollider2D), typeof(LineRenderer))]
public class game_help_line : MonoBehaviour
{
    /// <summary>
    /// Maximum trail length in world units. Start overrides it to 1, so only about one unit of the
    /// newest path is kept.
    /// </summary>
    private float dlina_max = 1.5f;
    private LineRenderer line;
    private bool isMousePressed = false;
    private List<Vector2> poinsOfLine;
    public Vector3 mousePos;
    public Vector3 mousePos_do;
    private int del_line = 1;
    private EdgeCollider2D collider;
    /// <summary>
    /// Running length of the stored polyline, summed from the distances between successive samples.
    /// When it reaches dlina_max, the loop in Update drops the oldest points.
    /// </summary>
    private float dlina = 0f;
    private int score_dlin = 0;
    private float time = 0f;
    private float time_global = 0f;
    /// <summary>
    /// While this is false, the next Update resets the trail and sets it back to true. Start clears
    /// it, so each new instance begins with a reset.
    /// </summary>
    static public bool t = false;
    private bool yes = false;
    /// <summary>
    /// Set true on every reset, so the del_line/cam.balls half of the clear check below cannot fire
    /// after a reset.
    /// </summary>
    private bool down = false;
    private float color_a = 1f;
    private float talant_line_dlina=0;
    private float time_line = 0;
    public Material gold;
    public Material def;
    // Use this for initialization
    void Start()
    {
        t = false;
        time_global = 0;
        dlina = 0;
        dlina_max = 1;
        score_dlin = 0;
        time = 0;
        color_a = 1;
    }

    void Awake()
    {
        line = gameObject.GetComponent<LineRenderer>();
        line.SetVertexCount(0);
        isMousePressed = false;
        poinsOfLine = new List<Vector2>();
        collider = gameObject.GetComponent<EdgeCollider2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if (!t)
        {
           // Reset: default material, full alpha, no points, collider off, recording on.
           line.material = def;
            dlina = 0;
            down = true;
            color_a = 1f;
            GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, color_a);
           yes = false;
             time = 0;


            isMousePressed = true;
            line.SetVertexCount(0);
            poinsOfLine.Clear();
            // Seeding the previous sample with the current point makes the first length increment
            // measure from where recording began.
            mousePos = line_.pos_pos_pos;
            mousePos.z = 0f;
           collider.enabled = false;
            t = true;
        }
        else
            if (game_help.stay||game_help_boom.stay)
        {
            // Stop sampling and start the fade. Clearing the two stay flags here means each signal
            // is handled once.
            yes = true;

            isMousePressed = false;
            game_help.stay = false;
            game_help_boom.stay = false;
        }
        if (yes)
        {
            time += Time.deltaTime * 2f;
            GetComponent<Renderer>().material.color = new Color(1f, 1f, 1f, color_a);
            // Alpha loses 1/48 of itself per frame. At 60 fps the 0.6 s fade is about 36 frames,
            // giving (47/48)^36 ≈ 0.47 when the trail is cleared.
            color_a -= color_a/1.2f / 40f;
        }

     
        // && binds tighter than ||, so this is time > 1.2 OR (del_line is 1 and cam.balls is 0 and
        // not down). Time grows at twice real speed, so 1.2 is about 0.6 s of fading.
        if (time > 1.2f||(del_line==1&&cam.balls==0)&&!down)
        {
            
            color_a = 1;
            yes = false;
            line.SetVertexCount(0);
            poinsOfLine.Clear();
            collider.enabled = false;
            time = 0;
            // Remembers cam.balls at the moment the trail is cleared.
            del_line = cam.balls;
        }



        if (isMousePressed)
        {
            // Trims from the front: the length of the first segment is subtracted and point 0 is
            // removed until the length is under the limit. For example, with a limit of 1, a
            // length of 1.2 and a first segment of 0.3, the length becomes 0.9 and the loop ends.
            while (dlina >= dlina_max)
            {
                dlina -= Mathf.Abs((poinsOfLine[0] - poinsOfLine[1]).magnitude);
                poinsOfLine.RemoveAt(0);
                for(int i = 0; i < poinsOfLine.Count; i++)
                {
                    // Shifts every remaining position down one index before the vertex count
                    // shrinks.
                    line.SetPosition(i, poinsOfLine[i]);
                }
                line.SetVertexCount(poinsOfLine.Count);
            }
            mousePos_do = (line_.pos_pos_pos);
            mousePos_do.z = 0;
            // The distance from the previous sample is added before the new point is appended, so
            // dlina always matches the stored segments.
            dlina = dlina + Mathf.Abs((mousePos_do - mousePos).magnitude);
            mousePos = (line_.pos_pos_pos);
            mousePos.z = 0f;
            poinsOfLine.Add(mousePos);
            line.SetVertexCount(poinsOfLine.Count);

            line.SetPosition(poinsOfLine.Count-1, poinsOfLine[poinsOfLine.Count-1]);
            
            // The collider and the gold material are turned on only once three points exist.
            if (poinsOfLine.Count > 2)
            {
                collider.points = poinsOfLine.ToArray();
                collider.enabled = true;
                line.material = gold;
            }

        }
      
    }




    }
