/*
 * Tests the menu level 0 through scripted taps, drags, key presses and waits. The checks cover the
 * opening transition, the moving backdrop, the first-launch language settings, the volume knob and
 * mute toggle, the back-key quit dialog and the ad SDK key. Saved PlayerPrefs values are seeded
 * with "set" commands before each launch.
 */
using System.Linq;
using AppodealAds.Unity.Api;
using UnityEngine;
using Xunit;

public class MenuTests
{
    /// <summary>
    /// The volume checked is the one on the main camera's AudioSource.
    /// </summary>
    static float Volume => Camera.main.GetComponent<AudioSource>().volume;

    [Fact]
    public void Transition_blocks_buttons_until_the_opening_overlay_is_gone_then_loads_the_next_level()
    {
        Play.Launch(0, "set language 1", "wait 0.1");
        Assert.Single(Play.All("load(Clone)"));
        // A tap at 0.1 s, while the opening overlay is up, loads nothing. The same tap after it is
        // gone starts the load overlay shrinking and loads level 4 a second later.
        Play.Tap(2.37f, -4.56f);
        Play.Do("wait 1");
        Assert.Equal(0, Application.loadedLevel);
        Assert.Empty(Play.All("load(Clone)"));
        Play.Tap(2.37f, -4.56f);
        Assert.True(Play.One("load(Clone)").transform.localScale.x < 1f);
        Play.Do("wait 1");
        Assert.Equal(4, Application.loadedLevel);
    }

    [Fact]
    public void Backdrop_places_walls_at_the_edges_and_spawns_balls_that_thin_out_past_30()
    {
        Play.Launch(0, "set language 1", "wait 10.1");
        // Walls sit at y -5 and 5, and four box_1 walls sit 2.8125 from the centre on either side.
        Assert.Equal(new[] { -5f, 5f }, Play.All("box_2(Clone)").Select(o => o.transform.position.y).OrderBy(y => y));
        Assert.Equal(4, Play.All("box_1(Clone)").Count(o => Mathf.Abs(Mathf.Abs(o.transform.position.x) - 2.8125f) < 0.001f));
        GameObject[] balls = Play.All("Sphere_1(Clone)");
        Assert.Equal(5, balls.Length);
        // Five balls exist at 10.1 s, each moving at 2.5 to 6. There are 8 at 13.6 s, and after 30
        // s more the counter reads 29 or 30 and matches the live balls.
        Assert.All(balls, b => Assert.InRange(b.GetComponent<Rigidbody2D>().velocity.magnitude, 2.5f, 6f));
        Play.Do("wait 3.5");
        Assert.Equal(8, Play.All("Sphere_1(Clone)").Length);
        Play.Do("wait 30");
        Assert.InRange(cam_main_.balls, 29, 30);
        Assert.Equal(cam_main_.balls, Play.All("Sphere_1(Clone)").Length);
    }

    [Fact]
    public void First_launch_opens_the_settings_and_picking_russian_saves_it_and_closes_them()
    {
        Play.Launch(0, "wait 1");
        // With no language saved, the settings popup opens at full scale.
        Assert.Equal(1f, Play.One("new_laung(Clone)").transform.localScale.x);
        // A tap at x 0.8 saves language 2 and moves the "obod" ring to vibor_2. A tap at x -0.8
        // saves 1, and the popup closes within a second.
        Play.Tap(0.8f, 1f);
        Assert.Equal(2, PlayerPrefs.GetInt("language"));
        Assert.Equal("obod", Play.One("vibor_2").GetComponent<SpriteRenderer>().sprite.name);
        Assert.Null(Play.One("vibor_1").GetComponent<SpriteRenderer>().sprite);
        Assert.Equal("laung_ru", Play.One("laung").GetComponent<SpriteRenderer>().sprite.name);
        Play.Tap(-0.8f, 1f);
        Assert.Equal(1, PlayerPrefs.GetInt("language"));
        Play.Do("wait 1");
        Assert.Empty(Play.All("new_laung(Clone)"));
        Assert.False(mute.stay);
        Assert.Equal("laung_en", Play.One("laung").GetComponent<SpriteRenderer>().sprite.name);
    }

    [Fact]
    public void Knob_sets_and_saves_the_volume_and_the_toggle_mutes_and_restores_it()
    {
        Play.Launch(0, "wait 1");
        // The expected values fit one line, volume = (x + 0.933) / 2.807. For example, (0.4705 +
        // 0.933) / 2.807 ≈ 0.5 here, and (-0.6523 + 0.933) / 2.807 ≈ 0.1 in the next test.
        Play.Do("down " + Play.At(-0.933f, -0.5f), "drag " + Play.At(0f, -0.5f), "drag " + Play.At(0.4705f, -0.5f), "up");
        Assert.Equal(0.5f, Volume, 2);
        Assert.Equal(Volume, PlayerPrefs.GetFloat("voice", 0));
        // The first toggle mutes, saves 0 and moves the knob back to -0.933. The second restores
        // the 0.5 saved under "voice".
        Play.Tap(0f, -1.5f);
        Assert.Equal(0f, Volume);
        Assert.Equal(0, PlayerPrefs.GetInt("voise_no_yes"));
        Assert.Equal(-0.933f, Play.One("voice").transform.position.x, 3);
        Play.Tap(0f, -1.5f);
        Assert.Equal(0.5f, Volume, 2);
        Play.Tap(1.5f, 2.2f);
        Play.Do("wait 1");
        Assert.Empty(Play.All("new_laung(Clone)"));
    }

    [Fact]
    public void Toggle_with_no_saved_volume_starts_at_a_tenth()
    {
        Play.Launch(0, "wait 1");
        Play.Tap(0f, -1.5f);
        // With nothing saved, the toggle turns the sound on at 0.1.
        Assert.Equal(0.1f, Volume, 4);
        Assert.Equal(-0.6523f, Play.One("voice").transform.position.x, 3);
    }

    [Theory]
    [InlineData(1, 0.5f)]
    [InlineData(0, 0f)]
    public void Saved_volume_is_applied_when_the_menu_starts(int on, float expected)
    {
        Play.Launch(0, "set language 1", "set voice 0.5", "set voise_no_yes " + on, "wait 0.1");
        // With the toggle saved as 0, the saved 0.5 is not applied and the volume is 0.
        Assert.Equal(expected, Volume);
    }

    [Fact]
    public void Back_key_opens_the_quit_dialog_but_not_while_a_popup_is_up()
    {
        // Without a saved language the settings popup is up, so escape opens no dialog. With
        // language 1 saved it opens exactly one.
        Play.Launch(0, "wait 1", "key escape");
        Assert.Empty(Play.All("quit(Clone)"));
        Play.Launch(0, "set language 1", "wait 1", "key escape");
        Assert.Single(Play.All("quit(Clone)"));
    }

    [Fact]
    public void Menu_hands_the_ad_sdk_its_key_on_start()
    {
        Play.Launch(0, "set language 1", "wait 0.1");
        // These read what the menu passed to Appodeal's static fields once it started.
        Assert.Equal("YOUR_APPODEAL_APP_KEY", Appodeal.appKey);
        Assert.Equal(3, Appodeal.adTypes);
    }
}
