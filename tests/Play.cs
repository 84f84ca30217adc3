// Shared test helper: each test starts as a fresh launch (the game's statics as a new process has
// them, no saved preferences, seeded Random), then builds and drives a scene the way example/ does.
using System.Linq;
using System.Reflection;
using AppodealAds.Unity.Api;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
    public static void Launch(int level, params string[] script)
    {
        foreach (System.Type type in typeof(cam).Assembly.GetTypes())
        {
            foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!f.IsLiteral && !f.IsInitOnly)
                    f.SetValue(null, f.FieldType.IsValueType ? System.Activator.CreateInstance(f.FieldType) : null);
            type.TypeInitializer?.Invoke(null, null);
        }
        Host.Reset();
        Host.SeedRandom(1);
        Appodeal.appKey = null;
        Appodeal.adTypes = 0;
        Runner.Start(level);
        Do(script);
    }

    public static void Do(params string[] script) => Runner.Run(script, System.IO.TextWriter.Null);

    /// <summary>The screen pixel of a world point, as a script line's "X Y".</summary>
    public static string At(float x, float y)
    {
        Vector3 p = Camera.main.WorldToScreenPoint(new Vector3(x, y, 0f));
        return $"{p.x.ToString(System.Globalization.CultureInfo.InvariantCulture)} {p.y.ToString(System.Globalization.CultureInfo.InvariantCulture)}";
    }

    /// <summary>Press, hold a moment and release on a world point.</summary>
    public static void Tap(float x, float y) => Do("down " + At(x, y), "wait 0.1", "up");

    public static GameObject[] All(string name) => Host.LiveObjects().Where(o => o.name == name).ToArray();

    public static GameObject One(string name) => Host.LiveObjects().Single(o => o.name == name);

    /// <summary>The round's balls, whatever the skin.</summary>
    public static GameObject[] Balls() => Host.LiveObjects().Where(o => o.GetComponent<sharici>() != null).ToArray();

    /// <summary>Keeps the balls still at a world point, as a player steering with lines would.</summary>
    public static void Hold(float x, float y)
    {
        foreach (GameObject b in Balls())
        {
            b.transform.position = new Vector3(x, y, 0f);
            b.GetComponent<Rigidbody2D>().velocity = new Vector2();
        }
    }
}
