// The host's part of a Unity start: registers the scene builders, loads a level, feeds the
// frames an input script and prints what is on screen.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using AppodealAds.Unity.Api;
using UnityEngine;

public static class Runner
{
    /// <summary>
    /// Builders must be registered before LoadScene runs one; only levels 0, 1, 2 and 4 have a
    /// builder, so any other level throws KeyNotFoundException in Host.LoadScene.
    /// </summary>
    public static void Start(int level)
    {
        Host.RegisterScene(0, Scenes.Menu);
        Host.RegisterScene(1, Scenes.Game);
        Host.RegisterScene(2, Scenes.Options);
        Host.RegisterScene(4, Scenes.Tutorial);
        Host.LoadScene(level);
    }

    /// <summary>
    /// Script lines: seed N, set KEY VALUE, wait SECONDS, down X Y, drag X Y, up, key escape,
    /// show; '#' starts a comment. Pointer positions are screen pixels.
    /// </summary>
    public static void Run(IEnumerable<string> script, TextWriter output)
    {
        foreach (string raw in script)
        {
            // Text from the first '#' on is dropped and the rest split on whitespace: "wait 0.5  #
            // pause" gives wait and 0.5, and a comment-only line gives nothing.
            string[] w = raw.Split('#')[0].Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
            if (w.Length == 0)
                continue;
            switch (w[0])
            {
                case "seed": Host.SeedRandom(int.Parse(w[1])); break;
                case "set":
                    // A dot makes the value a float: "set vol 0.5" calls SetFloat, "set lang 1"
                    // calls SetInt.
                    if (w[2].Contains('.'))
                        PlayerPrefs.SetFloat(w[1], Number(w[2]));
                    else
                        PlayerPrefs.SetInt(w[1], int.Parse(w[2]));
                    break;
                case "wait":
                    // At 60 frames a second, 0.5 runs 30 frames, 0.01 rounds 0.6 up to 1, and zero
                    // runs none.
                    for (int i = 0; i < Math.Round(Number(w[1]) * 60); i++)
                        Host.RunFrame();
                    break;
                // Both words hold the pointer at that pixel and run one frame; Host.Mouse, not the
                // word, decides between OnMouseDown and OnMouseDrag.
                case "down":
                case "drag":
                    Host.SetPointer(Number(w[1]), Number(w[2]), true);
                    Host.RunFrame();
                    break;
                case "up":
                    // Releases at the last position, so OnMouseUp goes to what the press picked.
                    Host.SetPointer(Input.mousePosition.x, Input.mousePosition.y, false);
                    Host.RunFrame();
                    break;
                case "key":
                    // The second word is not read; Escape reads as pressed for this one frame
                    // only, since RunFrame clears it at its end.
                    Host.PressKey(KeyCode.Escape);
                    Host.RunFrame();
                    break;
                case "show": Print(output); break;
                default: throw new ArgumentException("unknown script line: " + raw);
            }
        }
    }

    /// <summary>
    /// Invariant culture, so "0.5" is one half in any locale.
    /// </summary>
    static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

    public static void Print(TextWriter output)
    {
        output.WriteLine($"level {Application.loadedLevel}, time scale {Time.timeScale.ToString(CultureInfo.InvariantCulture)}, frame {Host.frameCount}");
        // Prefab templates are skipped; each line adds the renderer, sprite, line and body details
        // the object has.
        foreach (GameObject o in Host.LiveObjects())
        {
            string line = $"  {o.name} [{o.tag}] at {o.transform.position} scale {o.transform.localScale}";
            if (o.GetComponent<Renderer>() is Renderer r)
                line += $" colour {r.material.color}";
            if (o.GetComponent<SpriteRenderer>() is SpriteRenderer s)
                line += $" sprite {s.sprite?.name ?? "none"} order {s.sortingOrder}";
            if (o.GetComponent<LineRenderer>() is LineRenderer l)
                line += $" line {l.positionCount} points";
            if (o.GetComponent<Rigidbody2D>() is Rigidbody2D b)
                line += $" velocity {b.velocity}";
            output.WriteLine(line);
        }
        output.WriteLine("preferences: " + string.Join(", ", Host.Prefs().Select(p => $"{p.Key}={Convert.ToString(p.Value, CultureInfo.InvariantCulture)}")));
        // Play counts come from Host, which tallies AudioSource.Play calls.
        output.WriteLine("sounds: " + string.Join(", ", Host.LiveObjects().Where(o => o.GetComponent<AudioSource>() != null)
            .Select(o => $"{o.name} played {Host.PlayCount(o.GetComponent<AudioSource>())} volume {o.GetComponent<AudioSource>().volume.ToString(CultureInfo.InvariantCulture)}")));
        output.WriteLine($"ad SDK: key {Appodeal.appKey ?? "none"}, ad types {Appodeal.adTypes}");
        output.WriteLine("errors: " + (Host.Errors.Count == 0 ? "none" : string.Join("; ", Host.Errors)));
    }
}
