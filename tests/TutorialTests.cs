/*
 * Checks the tutorial scene (level 4) and the way into it from the menu, each test from a fresh
 * Play.Launch. The demo's progress is read from the static fields line_.pos_pos_pos, line_.go_2
 * and game_help_boom.bombom, along with the "tutor" preference and the loaded level. The wait
 * lengths are tied to how long each demo step takes.
 */
using UnityEngine;
using Xunit;

public class TutorialTests
{
    [Fact]
    public void Help_button_opens_the_tutorial_only_once_a_language_is_saved()
    {
        // Without a saved language, the help tap at (2.37, -4.56) stays on level 0; after a
        // relaunch with language 2, the same tap loads level 4.
        Play.Launch(0, "wait 1");
        Play.Tap(0f, -1.5f);
        Play.Tap(1.5f, 2.2f);
        Play.Do("wait 1");
        Play.Tap(2.37f, -4.56f);
        Play.Do("wait 1");
        Assert.Equal(0, Application.loadedLevel);
        Play.Launch(0, "set language 2", "wait 1");
        Play.Tap(2.37f, -4.56f);
        Play.Do("wait 1");
        Assert.Equal(4, Application.loadedLevel);
    }

    [Fact]
    public void Demo_ball_scores_in_its_box_then_the_yellow_bomb_and_the_second_guide_pass_follow_and_it_bursts()
    {
        Play.Launch(4, "wait 0.1");
        Assert.Equal(new Color(0.878f, 0f, 1f), Play.One("box_6(Clone)").GetComponent<Renderer>().material.color);
        Assert.Equal(Color.red, Play.One("help_box").GetComponent<Renderer>().material.color);
        Assert.Equal(2.8125f, Play.One("help_box").transform.position.x);
        Play.Do("wait 1");
        Assert.True(Play.One("game_help_line").GetComponent<LineRenderer>().positionCount > 2);
        // The guide line's last collider point ends at line_.pos_pos_pos.x, to one decimal place.
        Assert.Equal(line_.pos_pos_pos.x, Play.One("game_help_line").GetComponent<EdgeCollider2D>().points[^1].x, 1);
        Play.Do("wait 2.5");
        // By 3.5 s the demo ball has scored: game_help is gone, plus_dva has spawned and go_2 is
        // set.
        Assert.Empty(Play.All("game_help"));
        Assert.Single(Play.All("plus_dva(Clone)"));
        Assert.True(line_.go_2);
        GameObject bomb = Play.One("game_help_boom(Clone)");
        Assert.Equal(new Color(1f, 0.82f, 0f), bomb.GetComponent<Renderer>().material.color);
        Play.Do("wait 6");
        Assert.Empty(Play.All("game_help_boom(Clone)"));
        Assert.True(game_help_boom.bombom);
        Assert.Equal(4, Application.loadedLevel);
        Assert.Empty(Host.Errors);
    }

    [Fact]
    public void Ball_in_a_wrong_box_ends_the_tutorial_as_seen_and_returns_to_the_menu()
    {
        // The stand-in has no bounce, so the demo ball always reaches the right-bottom box:
        // painted white it misses.
        Play.Launch(4, "wait 0.1");
        // Painting the demo ball white makes it miss its box, which ends the tutorial through
        // game_over_help.
        Play.One("game_help").GetComponent<Renderer>().material.color = Color.white;
        Play.Do("wait 3.5");
        Assert.Single(Play.All("game_over_help(Clone)"));
        Play.Do("wait 1.5");
        Assert.Equal(1, PlayerPrefs.GetInt("tutor"));
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void Skip_saves_the_tutorial_as_seen_and_returns_to_the_menu()
    {
        Play.Launch(4, "wait 1");
        // Skip sits near the point that closes the options scene.
        Play.Tap(2.4625f, 4.65f);
        Play.Do("wait 0.5");
        Assert.Equal(1, PlayerPrefs.GetInt("tutor"));
        Assert.Equal(0, Application.loadedLevel);
    }
}
