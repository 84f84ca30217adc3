/*
 * Drives the options scene (level 2) with scripted launches, taps, drags and waits, then checks
 * the results through the loaded level, saved PlayerPrefs, sprite sorting orders and counts of
 * live clones. Every test starts with Play.Launch, which resets statics and preferences, so no
 * test depends on another; script lines such as "set money 600" seed preferences before the scene
 * runs. Taps are world points that Play.At turns into screen pixels, so the coordinates depend on
 * the scene camera. Popups are detected by clone names such as "sure(Clone)" and "cry(Clone)".
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class OptionsTests
{
    /// <summary>
    /// Play.One uses Single, so this also fails when no object, or more than one, has that name.
    /// </summary>
    static int Order(string mark) => Play.One(mark).GetComponent<SpriteRenderer>().sortingOrder;

    [Fact]
    public void Options_opened_from_the_menu_closes_back_to_the_menu()
    {
        Play.Launch(0, "set language 1", "wait 1");
        Play.Tap(0f, -2.5f);
        Play.Do("wait 0.5");
        Assert.Equal(2, Application.loadedLevel);
        Play.Do("wait 1");
        // The same top-right point closes the options in every test that leaves level 2.
        Play.Tap(2.46f, 4.65f);
        Play.Do("wait 0.5");
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void Options_opened_from_the_game_closes_back_to_the_game()
    {
        // Starts in the game (level 1) and plays for 5 seconds before the tap at (1.3, -2.2) opens
        // the options.
        Play.Launch(1, "seed 4", "set Sphere 2", "wait 5");
        Play.Tap(1.3f, -2.2f);
        Play.Do("wait 1.5");
        Play.Tap(2.46f, 4.65f);
        Play.Do("wait 0.5");
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void Upgrade_confirmed_takes_the_coins_saves_the_level_and_lights_its_mark()
    {
        // Worked numbers: from 600 coins, confirming this first upgrade leaves 350, so it costs
        // 250, and sharici_speed goes from 0 to 1.
        Play.Launch(2, "set money 600", "wait 1");
        Play.Tap(1.6f, 1.6f);
        Assert.Single(Play.All("sure(Clone)"));
        Play.Tap(-0.8f, -1f);
        Play.Do("wait 1");
        Assert.Equal(350, PlayerPrefs.GetInt("money"));
        Assert.Equal(1, PlayerPrefs.GetInt("sharici_speed"));
        // The mark for the bought level moves to sorting order 2, while the next one stays hidden
        // at -2.
        Assert.Equal(2, Order("one_3"));
        Assert.Equal(-2, Order("two_3"));
        Assert.Empty(Play.All("sure(Clone)"));
        // With 350 left, the same tap opens cry instead of sure, and dismissing it leaves the
        // money unchanged.
        Play.Tap(1.6f, 1.6f);
        Assert.Single(Play.All("cry(Clone)"));
        Play.Tap(0f, -1f);
        Play.Do("wait 1");
        Assert.Empty(Play.All("cry(Clone)"));
        Assert.Equal(350, PlayerPrefs.GetInt("money"));
    }

    [Fact]
    public void Upgrade_prompt_cancelled_buys_nothing_and_a_bought_level_is_not_sold_again()
    {
        // Presetting line_dlina 4 makes the middle upgrade count as bought. (0.8, -1) cancels the
        // prompt, while (-0.8, -1) confirms it in the other tests.
        Play.Launch(2, "set money 600", "set line_dlina 4", "wait 1");
        Play.Tap(-1.6f, 1.6f);
        Play.Tap(0.8f, -1f);
        Play.Do("wait 1");
        Assert.Empty(Play.All("sure(Clone)"));
        Play.Do("wait 1");
        Assert.Equal(600, PlayerPrefs.GetInt("money"));
        Assert.Equal(0, PlayerPrefs.GetInt("sharici_pause"));
        Play.Tap(0f, 1.6f);
        Assert.Empty(Play.All("sure(Clone)").Concat(Play.All("cry(Clone)")));
        Assert.Equal(2, Order("four_2"));
    }

    [Fact]
    public void Exactly_999_coins_at_level_three_opens_the_odd_prompt()
    {
        // Only the exact sum of 999 at sharici_pause 3 is tested; it gives funny where cry would
        // otherwise appear.
        Play.Launch(2, "set money 999", "set sharici_pause 3", "wait 1");
        Play.Tap(-1.6f, 1.6f);
        Assert.Single(Play.All("funny(Clone)"));
        Assert.Empty(Play.All("cry(Clone)"));
    }

    [Fact]
    public void Skin_tapped_is_saved_and_the_game_then_uses_its_ball_and_boxes()
    {
        Play.Launch(2, "seed 4", "wait 1");
        // The skin tap saves Sphere 1 and moves the sphere_yes marker under it. Once closed, level
        // 1 spawns that skin's ball clone and box_1.
        Play.Tap(-1.6f, 3.2f);
        Play.Do("wait 0.1");
        Assert.Equal(1, PlayerPrefs.GetInt("Sphere"));
        Assert.Equal(-1.6f, Play.One("sphere_yes(Clone)").transform.position.x);
        Play.Tap(2.46f, 4.65f);
        Play.Do("wait 1.5");
        Assert.Equal(1, Application.loadedLevel);
        Assert.Single(Play.All("ВАУ(Clone)"));
        Assert.Single(Play.All("box_1(Clone)"));
    }

    [Fact]
    public void Help_button_opens_its_popup_which_blocks_the_buttons_behind_until_closed()
    {
        Play.Launch(2, "set money 600", "wait 1");
        // While help_line_ is open, the upgrade tap at (1.6, 1.6) does nothing until the popup is
        // closed at (0, -1).
        Play.Tap(0f, 0.4f);
        Assert.Single(Play.All("help_line_(Clone)"));
        Play.Tap(1.6f, 1.6f);
        Assert.Empty(Play.All("sure(Clone)"));
        Play.Tap(0f, -1f);
        Play.Do("wait 1");
        Assert.Empty(Play.All("help_line_(Clone)"));
        Play.Tap(1.6f, 1.6f);
        Assert.Single(Play.All("sure(Clone)"));
    }

    /// <summary>
    /// Gives the x positions of fon_1 to fon_7 in order, so the before and after arrays can be
    /// zipped pair by pair.
    /// </summary>
    static float[] Cards => Enumerable.Range(1, 7).Select(n => Play.One("fon_" + n).transform.position.x).ToArray();

    [Fact]
    public void Swiping_the_strip_moves_the_cards_one_slot_and_tapping_an_owned_card_selects_it()
    {
        Play.Launch(2, "wait 1");
        float[] before = Cards;
        // Spreading the drag over several frames with waits lets the strip follow the finger
        // before the release snaps it.
        Play.Do("down " + Play.At(0f, -2.8f), "drag " + Play.At(-0.5f, -2.8f), "drag " + Play.At(-1f, -2.8f), "wait 1",
            "drag " + Play.At(-1.6f, -2.8f), "wait 1", "up", "wait 3");
        // Second minus First is the leftward shift, and one slot is about 1.856, the same spacing
        // as the ±1.856 tap points.
        Assert.All(Cards.Zip(before), c => Assert.InRange(c.Second - c.First, 1.846f, 1.866f));
        // -0.928 is half of 1.856, so the lift moves half as far as the cards.
        Assert.Equal(-0.928f, Play.One("lift").transform.position.x, 2);
        // After the swipe, card 2 sits at -1.856, so this tap selects it and swaps the background
        // clone from fon_1 to fon_2.
        Play.Tap(-1.856f, -2.4f);
        Play.Do("wait 0.1");
        Assert.Equal(2, PlayerPrefs.GetInt("fon"));
        Assert.Single(Play.All("fon_2(Clone)"));
        Assert.Empty(Play.All("fon_1(Clone)"));
        Assert.Equal(-1.856f, Play.One("yes(Clone)").transform.position.x, 2);
    }

    [Fact]
    public void Dragging_the_scrollbar_moves_the_cards_twice_as_far_and_they_snap_on_release()
    {
        Play.Launch(2, "wait 1");
        float[] before = Cards;
        // The bar is dragged about one world unit, and the cards again end one slot left.
        Play.Do("down " + Play.At(-1.856f, -4.6f), "drag " + Play.At(-1.5f, -4.6f), "drag " + Play.At(-0.85f, -4.6f), "up", "wait 3");
        Assert.All(Cards.Zip(before), c => Assert.InRange(c.Second - c.First, 1.846f, 1.866f));
    }

    [Theory]
    [InlineData(600, 100, 1)]
    [InlineData(400, 400, 0)]
    public void Unowned_card_is_bought_for_500_or_opens_the_not_enough_popup(int money, int left, int owned)
    {
        Play.Launch(2, "set money " + money, "wait 1");
        Play.Tap(1.856f, -2.4f);
        Assert.Equal(owned, Play.All("sure(Clone)").Length);
        Assert.Equal(1 - owned, Play.All("cry(Clone)").Length);
        Play.Tap(-0.8f, -1f);
        Play.Do("wait 1");
        Assert.Equal(left, PlayerPrefs.GetInt("money"));
        Assert.Equal(owned, PlayerPrefs.GetInt("fon_3"));
        // Both no_3 and buy(3) remain while the card is unowned (2), and both go once it is bought
        // (0).
        Assert.Equal(2 - 2 * owned, Play.All("no_3").Length + Play.All("buy(3)").Length);
    }

    [Fact]
    public void Holding_the_eye_button_previews_the_background_until_release()
    {
        Play.Launch(2, "wait 1");
        // Holding the eye for 0.3 s shows the fon_3 clone at order -1; releasing removes it, and
        // fon stays at 1.
        Play.Do("down " + Play.At(1.856f, -3.6f), "wait 0.3");
        Assert.Equal(-1, Play.One("fon_3(Clone)").GetComponent<SpriteRenderer>().sortingOrder);
        Play.Do("up");
        Play.Do("wait 0.1");
        Assert.Empty(Play.All("fon_3(Clone)"));
        Assert.Equal(1, PlayerPrefs.GetInt("fon"));
    }
}
