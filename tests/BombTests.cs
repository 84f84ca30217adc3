/*
 * Tests the bomb in level 1 by scripting a seeded round through Play and checking scene objects,
 * the score and sound play counts held by Host. DropBomb is the shared setup: it forces the score
 * past 20 and steers the ball until a bomb exists. The tests then cover the fuse and burst,
 * scoring in the bomb's own box, where the first bomb spawns, and the double-tap pause. Each test
 * begins with its own Play.Launch call.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Bombs need a round over 20 that lasts: the test arranges the score and, as a player steering
/// with lines would (the stand-in has no bounce), keeps the ball in play near the top.
/// </summary>
public class BombTests
{
    static GameObject DropBomb(int seed, params string[] settings)
    {
        // The seed fixes the random choices, "set Sphere 2" picks the second ball skin, and extra
        // settings go in before the one-second wait.
        Play.Launch(1, new[] { "seed " + seed, "set Sphere 2" }.Concat(settings).Append("wait 1").ToArray());
        score.score_1 = 25;
        // It polls in 0.1 s steps, up to 300 of them (30 s), holding at (0, 4.4). It stops as soon
        // as one "boom(Clone)" is in play.
        for (int i = 0; i < 300 && Play.All("boom(Clone)").Length == 0; i++)
        {
            Play.Hold(0f, 4.4f);
            Play.Do("wait 0.1");
        }
        return Play.One("boom(Clone)");
    }

    [Fact]
    public void Bomb_drops_over_20_and_bursts_after_its_fuse_pushing_the_ball_inside_the_blast()
    {
        GameObject bomb = DropBomb(14);
        Assert.Equal("boom(Clone)", bomb.name);
        AudioSource burst = Play.One("sound").GetComponent<AudioSource>();
        // Until the bomb is gone the burst must not have sounded. Holding 0.6 units left of the
        // bomb keeps the ball inside the blast.
        while (Play.All("boom(Clone)").Length > 0)
        {
            Assert.Equal(0, Host.PlayCount(burst));
            Play.Hold(bomb.transform.position.x - 0.6f, bomb.transform.position.y);
            Play.Do("wait 0.02");
        }
        // One more step after the bomb disappears, the burst has played exactly once, and the ball
        // moves faster than 10.
        Play.Do("wait 0.02");
        Assert.Equal(1, Host.PlayCount(burst));
        Assert.True(Play.One("тест 1(Clone)").GetComponent<Rigidbody2D>().velocity.magnitude > 10f);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    [InlineData(3)]
    public void First_bomb_is_placed_a_unit_away_from_the_ball(int skin)
    {
        Play.Launch(1, "seed 8", "set Sphere " + skin, "wait 1");
        score.score_1 = 25;
        // Holds at the origin for up to 2000 steps of 0.02 s (40 s), until any live object carries
        // sphere_boom.
        for (int i = 0; i < 2000 && !Host.LiveObjects().Any(o => o.GetComponent<sphere_boom>() != null); i++)
        {
            Play.Hold(0f, 0f);
            Play.Do("wait 0.02");
        }
        Assert.Empty(Host.Errors);
        // The cast to Vector2 drops z, so only the distance from the origin in the plane is
        // checked.
        Assert.True(((Vector2)Host.LiveObjects().Single(o => o.GetComponent<sphere_boom>() != null).transform.position).magnitude >= 1f);
    }

    [Fact]
    public void Bomb_in_its_own_box_scores_two()
    {
        DropBomb(1);
        while (Play.All("boom(Clone)").Length > 0)
        {
            Play.Hold(0f, 4.4f);
            Play.Do("wait 0.02");
        }
        // The score of 25 plus two gives 27. The saved "hight" follows it, and the burst sound
        // never plays.
        Assert.Equal(27, score.score_1);
        Assert.Equal(27, PlayerPrefs.GetInt("hight"));
        Assert.Equal(0, Host.PlayCount(Play.One("sound").GetComponent<AudioSource>()));
    }

    [Theory]
    [InlineData(0, 0f)]
    [InlineData(2, 1f)]
    public void Double_tap_on_a_bomb_holds_its_fuse_and_blast_for_the_pause_level(int level, float held)
    {
        GameObject bomb = DropBomb(2, "set sharici_pause " + level);
        Transform blast = Play.One("bombom").transform;
        Play.Do("wait 0.5");
        // Two down/up pairs at the bomb's own position, with no wait between them, make the double
        // tap.
        Play.Do("down " + Play.At(bomb.transform.position.x, bomb.transform.position.y), "up",
            "down " + Play.At(bomb.transform.position.x, bomb.transform.position.y), "up");
        float scale = blast.localScale.x;
        Play.Do("wait 0.5");
        // With pause level 2 the blast keeps its scale over 0.5 s and pause is set. With level 0
        // it grows and pause stays false.
        Assert.Equal(held > 0f, scale == blast.localScale.x);
        Assert.Equal(held > 0f, sphere_boom.pause);
        // After 0.8 s more the pause has ended in both cases and the blast has grown past the
        // scale read before the taps.
        Play.Do("wait 0.8");
        Assert.False(sphere_boom.pause);
        Assert.True(blast.localScale.x > scale);
    }
}
