/*
 * Drives level 1 through scripted presses, drags and waits, and checks a whole round from the
 * level's side. The checks cover the round start and scoring, the drawn line and its length cap,
 * the double tap on a ball, the score screen with its buttons, ball spawning and skins. Timing is
 * asserted through Time.timeScale and the objects Play finds by name at each step. Each test
 * starts fresh with Play.Launch.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests
{
    /// <summary>
    /// The length is summed over the segments between consecutive points of the "line_renderer"
    /// object's EdgeCollider2D. Fewer than two points give 0.
    /// </summary>
    static float LineLength(LineRenderer line)
    {
        Vector2[] points = Play.One("line_renderer").GetComponent<EdgeCollider2D>().points;
        float length = 0f;
        for (int i = 1; i < points.Length; i++)
            length += (points[i] - points[i - 1]).magnitude;
        return length;
    }

    [Fact]
    public void Round_starts_after_the_overlay_scores_in_its_own_box_and_ends_in_another()
    {
        Play.Launch(1, "seed 4", "set Sphere 2", "wait 0.3");
        // Timeline: at 0.3 s the time scale is 0 and there is no ball. By 0.8 s it is 0.5 with one
        // ball. Two seconds later one point has been scored. After 2.5 s more it is 0.001 and the
        // score screen is up.
        Assert.Equal(0f, Time.timeScale);
        Assert.Empty(Play.All("тест 1(Clone)"));
        Play.Do("wait 0.5");
        Assert.Equal(0.5f, Time.timeScale);
        GameObject ball = Play.One("тест 1(Clone)");
        Color colour = ball.GetComponent<Renderer>().material.color;
        Play.Do("wait 2");
        Assert.Equal(1, score.score_1);
        Assert.Equal(1, PlayerPrefs.GetInt("hight"));
        Assert.Equal(1, Host.PlayCount(Camera.main.GetComponent<AudioSource>()));
        Assert.Single(Play.All("plus_dva(Clone)"));
        Assert.Single(Play.All("number_1(Clone)"));
        // The ball's colour must match at least one box, either a "box_2(Clone)" or any live
        // object tagged "box".
        Assert.Contains(Play.All("box_2(Clone)").Concat(Host.LiveObjects().Where(o => o.tag == "box")), b => b.GetComponent<Renderer>().material.color == colour);
        Assert.Single(Play.All("тест 1(Clone)"));
        Play.Do("wait 2.5");
        Assert.Equal(0.001f, Time.timeScale);
        Assert.Single(Play.All("score(Clone)"));
        Assert.Equal(1, PlayerPrefs.GetInt("money"));
        // Only number sprites above y 1 are compared, after rounding to two decimals. Exactly two
        // must remain, at 1.2 and 3.35.
        Assert.Equal(new[] { 1.2f, 3.35f }, Play.All("number_1(Clone)").Select(d => d.transform.position.y).Where(y => y > 1f).OrderBy(y => y).Select(y => (float)System.Math.Round(y, 2)));
    }

    [Fact]
    public void Press_and_drag_draws_a_capped_line_that_release_fades_and_clears()
    {
        // A stroke made before the one-second wait leaves no points on the line.
        Play.Launch(1, "seed 26", "set Sphere 2", "down 100 300", "drag 900 300", "up");
        Assert.Equal(0, Play.One("line_renderer").GetComponent<LineRenderer>().positionCount);
        Play.Do("wait 1", "down " + Play.At(-2f, -4f));
        // Twenty drags of 0.2 move the tip 4 units, from x -2 to 2. Since the last point sits at x
        // 2 while the length stays between 1.2 and 1.5, the line follows the tip and keeps only
        // its capped tail.
        for (int i = 1; i <= 20; i++)
            Play.Do("drag " + Play.At(-2f + 0.2f * i, -4f));
        LineRenderer line = Play.One("line_renderer").GetComponent<LineRenderer>();
        EdgeCollider2D edge = Play.One("line_renderer").GetComponent<EdgeCollider2D>();
        Assert.True(edge.enabled);
        Assert.Equal(2f, edge.points.Last().x, 3);
        Assert.InRange(LineLength(line), 1.2f, 1.5f);
        // After release the line is still there at 0.5 s but partly transparent. By 1.5 s it is
        // empty and its collider is off.
        Play.Do("up", "wait 0.5");
        Assert.True(line.positionCount > 0);
        Assert.True(line.material.color.a < 1f);
        Play.Do("wait 1");
        Assert.Equal(0, line.positionCount);
        Assert.False(edge.enabled);
        // A new short stroke right after clearing must draw without errors and end at x 0.4.
        Play.Do("down " + Play.At(-2f, -4f), "drag " + Play.At(0f, -4f), "drag " + Play.At(0.2f, -4f), "drag " + Play.At(0.4f, -4f));
        Assert.Empty(Host.Errors);
        Assert.Equal(0.4f, edge.points.Last().x, 3);
    }

    [Theory]
    [InlineData(0, 1.12f)]
    [InlineData(4, 1.43f)]
    public void Line_cap_shrinks_with_the_score_more_slowly_with_the_upgrade(int upgrade, float cap)
    {
        Play.Launch(1, "seed 26", "set Sphere 2", "set line_dlina " + upgrade, "wait 1");
        // Raises the score to 20 in separate frames. A 5-unit drag (25 steps of 0.2) must then
        // measure within 0.2 below the cap: 0.92 to 1.12 with no upgrade, 1.23 to 1.43 with
        // upgrade 4.
        for (int i = 0; i < 20; i++)
        {
            score.score_1++;
            Play.Do("wait 0.02");
        }
        Play.Do("down " + Play.At(-2.5f, -4f));
        for (int i = 1; i <= 25; i++)
            Play.Do("drag " + Play.At(-2.5f + 0.2f * i, -4f));
        Assert.InRange(LineLength(Play.One("line_renderer").GetComponent<LineRenderer>()), cap - 0.2f, cap);
    }

    [Theory]
    [InlineData(4, 3.5f)]
    [InlineData(1, 2f)]
    public void Double_tap_on_a_ball_multiplies_its_speed_by_the_speed_level(int level, float factor)
    {
        Play.Launch(1, "seed 26", "set Sphere 2", "set sharici_speed " + level, "wait 0.8");
        GameObject ball = Play.One("тест 1(Clone)");
        float speed = ball.GetComponent<Rigidbody2D>().velocity.magnitude;
        Play.Do("down " + Play.At(ball.transform.position.x, ball.transform.position.y), "up");
        Play.Do("down " + Play.At(ball.transform.position.x, ball.transform.position.y), "up");
        // The expected factor per level comes from the data: level 4 gives 3.5 and level 1 gives
        // 2. It is compared to three decimals.
        Assert.Equal(speed * factor, ball.GetComponent<Rigidbody2D>().velocity.magnitude, 3);
    }

    [Fact]
    public void Score_screen_adds_the_coins_and_restart_starts_a_new_round_from_zero()
    {
        Play.Launch(1, "seed 4", "set Sphere 2", "set money 10", "wait 5");
        // The saved 10 coins plus the 1 earned in the round give 11.
        Assert.Equal(11, PlayerPrefs.GetInt("money"));
        // The tap at (0, -1) restarts level 1 with the score reset. Once the new round's ball
        // appears, the coins are still 11, not counted again.
        Play.Tap(0f, -1f);
        Play.Do("wait 0.5");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Equal(0, score.score_1);
        Assert.Empty(Play.All("number_1(Clone)"));
        Assert.Empty(Play.All("score(Clone)"));
        Play.Do("wait 1");
        Assert.Equal(0.5f, Time.timeScale);
        Assert.Single(Play.All("тест 1(Clone)"));
        Assert.Equal(11, PlayerPrefs.GetInt("money"));
    }

    [Theory]
    [InlineData(-1.3f, 0)]
    [InlineData(1.3f, 2)]
    public void Score_screen_menu_and_options_buttons_load_their_scenes(float x, int level)
    {
        Play.Launch(1, "seed 4", "set Sphere 2", "wait 5");
        // On the score screen, x -1.3 loads level 0 and x 1.3 loads level 2.
        Play.Tap(x, -2.2f);
        Play.Do("wait 0.5");
        Assert.Equal(level, Application.loadedLevel);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    public void Next_ball_is_placed_a_unit_away_from_the_ball_while_no_bomb_is_in_play(int skin)
    {
        Play.Launch(1, "seed 8", "set Sphere " + skin, "wait 1");
        // Holds at the origin for up to 40 s until a second ball exists. The check is on the
        // distance of Balls()[1] from the origin.
        for (int i = 0; i < 2000 && Play.Balls().Length < 2; i++)
        {
            Play.Hold(0f, 0f);
            Play.Do("wait 0.02");
        }
        Assert.Empty(Host.Errors);
        Assert.True(((Vector2)Play.Balls()[1].transform.position).magnitude >= 1f);
    }

    [Theory]
    [InlineData(1, "ВАУ(Clone)")]
    [InlineData(2, "тест 1(Clone)")]
    [InlineData(3, "Sphere norm(Clone)")]
    public void Each_saved_skin_spawns_its_own_boxes_and_balls(int skin, string ball)
    {
        // Without a seed only the counts are checked: one ball and one box named after the saved
        // skin.
        Play.Launch(1, "set Sphere " + skin, "wait 1");
        Assert.Single(Play.All(ball));
        Assert.Single(Play.All("box_" + skin + "(Clone)"));
    }
}
