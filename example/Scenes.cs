// The host's scenes. Unity's scene files are not written: each scene is built here from plain
// placeholder objects with the names, tags, components and prefab fields that the scripts look
// up; the art is blank Sprites. No game logic lives here.
using UnityEngine;

public static class Scenes
{
    /// <summary>
    /// The tag is set at creation and defaults to Untagged; the one scale value sets x and y while
    /// z scale stays 1.
    /// </summary>
    static GameObject Obj(string name, float x, float y, float z = 0f, string tag = "Untagged", float scale = 1f)
    {
        GameObject o = new GameObject(name) { tag = tag };
        o.transform.position = new Vector3(x, y, z);
        o.transform.localScale = new Vector3(scale, scale, 1f);
        return o;
    }

    /// <summary>
    /// The blank Sprite takes the given name, or the object's own, so Runner.Print can tell sprites
    /// apart.
    /// </summary>
    static GameObject Sprite(GameObject o, string sprite = null)
    {
        o.AddComponent<SpriteRenderer>().sprite = new Sprite(sprite ?? o.name);
        return o;
    }

    static GameObject Child(GameObject parent, GameObject child)
    {
        child.transform.parent = parent.transform;
        return child;
    }

    /// <summary>
    /// Host.MakePrefab marks the object and its current children, so Host sends them no messages
    /// and LiveObjects skips them; children added later are not marked, so each tree is finished
    /// before this call.
    /// </summary>
    static GameObject Prefab(GameObject o) => Host.MakePrefab(o);

    /// <summary>
    /// A w by h box collider at z -1 by default, so Host's picking, which takes the smallest z
    /// under the pointer, prefers it over objects at z 0; returns the script for the caller to
    /// fill.
    /// </summary>
    static T Button<T>(string name, float x, float y, float z = -1f, float w = 1.2f, float h = 0.6f) where T : Component, new()
    {
        GameObject o = Sprite(Obj(name, x, y, z));
        o.AddComponent<BoxCollider2D>().size = new Vector2(w, h);
        return o.AddComponent<T>();
    }

    /// <summary>
    /// Fills a public field by name, as for the numbered fields fon_1 to fon_7; a name the type
    /// lacks makes GetField return null and the call throw NullReferenceException.
    /// </summary>
    static void Set(Component c, string field, object value) => c.GetType().GetField(field).SetValue(c, value);

    /// <summary>
    /// A side wall is 0.4 by 5 and any other 5.625 by 0.4; the Renderer gives it a material colour
    /// that Runner.Print shows.
    /// </summary>
    static GameObject Box(string name, float y, bool side)
    {
        GameObject o = Obj(name, 0f, y, 0f, "box");
        o.AddComponent<BoxCollider2D>().size = side ? new Vector2(0.4f, 5f) : new Vector2(5.625f, 0.4f);
        o.AddComponent<Renderer>();
        return o;
    }

    /// <summary>
    /// The Rigidbody2D makes Host move it and report its contacts; the circle has radius 0.25.
    /// </summary>
    static GameObject Ball(string name, string tag = "s1")
    {
        GameObject o = Obj(name, 0f, 0f, 0f, tag);
        o.AddComponent<Rigidbody2D>();
        o.AddComponent<CircleCollider2D>().radius = 0.25f;
        o.AddComponent<Renderer>();
        return o;
    }

    /// <summary>A bomb's blast: a growing trigger circle, a child at the bomb.</summary>
    static GameObject Blast(GameObject bomb, string name)
    {
        // The blast has no Rigidbody2D, so Host.Body finds the bomb's and both count as one body
        // that never touches itself. Its 0.1 radius at scale 0.1 starts with bounds 0.01 out from
        // the centre.
        Vector3 at = bomb.transform.position;
        GameObject blast = Child(bomb, Obj(name, at.x, at.y, 0f, scale: 0.1f));
        CircleCollider2D circle = blast.AddComponent<CircleCollider2D>();
        circle.radius = 0.1f;
        circle.isTrigger = true;
        return blast;
    }

    /// <summary>A drawn line: its renderer and an edge collider that the script enables.</summary>
    static GameObject Line(string name)
    {
        // Disabled, so Host leaves it out of contacts and pointer picks until it is enabled.
        GameObject line = Obj(name, 0f, 0f);
        line.AddComponent<LineRenderer>();
        line.AddComponent<EdgeCollider2D>().enabled = false;
        return line;
    }

    /// <summary>A popup: cry_ at the root, in front, growing from a small scale; its buttons are children.</summary>
    static GameObject Popup(string name, params Component[] buttons)
    {
        // The buttons are attached before Prefab so they belong to the template.
        GameObject o = Sprite(Obj(name, 0f, 0f, -5f, scale: 0.1f));
        o.AddComponent<cry_>();
        foreach (Component b in buttons)
            Child(o, b.gameObject);
        return Prefab(o);
    }

    /// <summary>
    /// Game, Options and Tutorial place one at scale 1 in the scene and keep one at 0.1 as the load
    /// prefab; Menu has only the prefab.
    /// </summary>
    static GameObject Overlay(float scale)
    {
        GameObject o = Sprite(Obj("load", 0f, 0f, -8f, scale: scale));
        o.AddComponent<loading>();
        return o;
    }

    static void Common(bool volume)
    {
        // Camera.main looks for the MainCamera tag; without this camera Host sends no mouse
        // messages at all.
        GameObject camera = Obj("Main Camera", 0f, 0f, -10f, "MainCamera");
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioSource>();
        if (volume)
            camera.AddComponent<volume_all>();
        fon backgrounds = Obj("fon", 0f, 0f, 1f).AddComponent<fon>();
        for (int n = 1; n <= 7; n++)
            Set(backgrounds, "fon_" + n, Background(n));
    }

    /// <summary>
    /// A new prefab on each call: the seven in Common and those Options gives its eye buttons are
    /// separate objects.
    /// </summary>
    static GameObject Background(int n)
    {
        GameObject o = Sprite(Obj("fon_" + n, 0f, 0f, 1f));
        o.AddComponent<fon_fon>();
        return Prefab(o);
    }

    /// <summary>Scene 0, the main menu.</summary>
    public static void Menu()
    {
        Common(true);
        GameObject load = Prefab(Overlay(0.1f));
        cam_main_ menu = Obj("cam", 0f, 0f).AddComponent<cam_main_>();
        GameObject[] balls = new GameObject[3];
        for (int i = 0; i < 3; i++)
        {
            balls[i] = Prefab(Ball(i == 0 ? "Sphere" : "Sphere_" + i));
            balls[i].AddComponent<sharici_main>();
        }
        menu.Sphere = balls[0];
        menu.Sphere_1 = balls[1];
        menu.Sphere_2 = balls[2];
        menu.box_1 = Prefab(Obj("box_1", 0f, 2.5f));
        // Its points (0, -2.5) and (0, 2.5) about a position of (0, 2.5) put its world bounds from
        // y 0 to y 5 at x 0.
        menu.box_1.AddComponent<EdgeCollider2D>().points = new[] { new Vector2(0f, -2.5f), new Vector2(0f, 2.5f) };
        menu.box_2 = Prefab(Obj("box_2", 0f, 0f));
        menu.box_2.AddComponent<EdgeCollider2D>().points = new[] { new Vector2(-2.8125f, 0f), new Vector2(2.8125f, 0f) };
        menu.new_laung = Settings();
        menu.quit = Prefab(Sprite(Obj("quit", 0f, 0f, -5f)));
        menu.load = load;
        Button<help_main_menu>("help", 0f, 0f).load = load;
        Button<options>("options", 0f, -2.5f).load = load;
        laung label = Sprite(Obj("laung", 0f, 3.5f, -1f)).AddComponent<laung>();
        label.en = new Sprite("laung_en");
        label.ru = new Sprite("laung_ru");
    }

    /// <summary>The settings popup prefab: language buttons and rings, volume knob and toggle, close.</summary>
    static GameObject Settings()
    {
        GameObject root = Sprite(Obj("new_laung", 0f, 0f, -5f, scale: 0.1f));
        root.AddComponent<mute>();
        for (int a = 1; a <= 2; a++)
        {
            // Language 1 goes left at x -0.8, language 2 right at 0.8; the button at z -6 is in
            // front of its ring at -5.5, so a click picks the button.
            float x = a == 1 ? -0.8f : 0.8f;
            Child(root, Button<opt_laung>("opt_laung_" + a, x, 1f, -6f).gameObject).GetComponent<opt_laung>().a = a;
            vibor ring = Child(root, Sprite(Obj("vibor_" + a, x, 1f, -5.5f))).AddComponent<vibor>();
            ring.a = a;
            ring.obod = new Sprite("obod");
        }
        voice knob = Button<voice>("voice", -0.933f, -0.5f, -6f, 0.4f, 0.4f);
        Child(root, knob.gameObject);
        voice_no_yes toggle = Button<voice_no_yes>("voice_no_yes", 0f, -1.5f, -6f, 0.6f, 0.6f);
        Child(root, toggle.gameObject);
        // Knob and toggle are both under the root, so a copy made by Host.Copy points voic at the
        // copied knob, not at the prefab.
        toggle.voic = knob.gameObject;
        toggle.yes = new Sprite("voice_yes");
        toggle.no = new Sprite("voice_no");
        close_opt close = Button<close_opt>("close_opt", 1.5f, 2.2f, -6f, 0.5f, 0.5f);
        close.transform.localScale = new Vector3(1.25f, 1.25f, 1f);
        Child(root, close.gameObject);
        return Prefab(root);
    }

    /// <summary>Scene 1, the game.</summary>
    public static void Game()
    {
        Common(false);
        Obj("sound", 0f, 0f).AddComponent<AudioSource>();
        Overlay(1f);
        GameObject load = Prefab(Overlay(0.1f));
        GameObject plus = Prefab(Sprite(Obj("plus_dva", 0f, 0f, -1f)));
        cam game = Obj("cam", 0f, 0f).AddComponent<cam>();
        GameObject[] digits = new GameObject[10];
        // The ten digit prefabs are shared: the same object fills number_n on cam and on the score
        // screen.
        for (int n = 0; n < 10; n++)
        {
            digits[n] = Prefab(Sprite(Obj("number_" + n, 0f, 0f)));
            digits[n].AddComponent<delete_numb>();
            Set(game, "number_" + n, digits[n]);
        }
        // The score screen gets its three buttons first and becomes a prefab only afterwards, so
        // the buttons are part of it.
        GameObject screen = Sprite(Obj("score", 0f, 0f, -5f));
        score scoreScreen = screen.AddComponent<score>();
        for (int n = 0; n < 10; n++)
            Set(scoreScreen, "number_" + n, digits[n]);
        Child(screen, Button<close_score>("close_score", 0f, -1f, -6f).gameObject).GetComponent<close_score>().load = load;
        Child(screen, Button<main_>("main_", -1.3f, -2.2f, -6f).gameObject).GetComponent<main_>().load = load;
        Child(screen, Button<options>("options", 1.3f, -2.2f, -6f).gameObject).GetComponent<options>().load = load;
        Prefab(screen);
        // Index i joins a ball, a bomb and a box set. Bomb names and fields pair crosswise: for i
        // = 0 the object boom_1 fills field boom, for i = 1 boom fills boom_1, and boom_2 fills
        // boom_2.
        string[] skins = { "ВАУ", "тест 1", "Sphere norm" };
        string[] balls = { "Sphere", "Sphere_1", "Sphere_2" };
        string[] bombs = { "boom_1", "boom", "boom_2" };
        string[] bombFields = { "boom", "boom_1", "boom_2" };
        for (int i = 0; i < 3; i++)
        {
            GameObject ball = Prefab(Ball(skins[i]));
            sharici s = ball.AddComponent<sharici>();
            s.plus_dva = plus;
            s.load = screen;
            Set(game, balls[i], ball);
            GameObject bomb = Ball(bombs[i]);
            bomb.AddComponent<sphere_boom>().plus_dva = plus;
            // The blast is attached before Prefab(bomb) below, so it is marked and copied with the
            // bomb.
            Blast(bomb, "bombom").AddComponent<bombom>();
            Set(game, bombFields[i], Prefab(bomb));
            Set(game, "box_" + (i + 1), Boxes("box_" + (i + 1)));
        }
        line_renderer drawing = Line("line_renderer").AddComponent<line_renderer>();
        drawing.cerebro = new Material("cerebro");
        drawing.gold = new Material("gold");
    }

    /// <summary>A ColorBoxes prefab: the right-top box, whose five box fields are prefabs at the other edges.</summary>
    static GameObject Boxes(string name)
    {
        // The root is itself the right-top wall at y 2.5; its five box fields are separate
        // prefabs, not children, so a copy of the root still refers to them rather than
        // duplicating them.
        GameObject root = Box(name, 2.5f, true);
        ColorBoxes boxes = root.AddComponent<ColorBoxes>();
        boxes.LeftTopBox = Prefab(Box("LeftTopBox", 2.5f, true));
        boxes.LeftBottomBox = Prefab(Box("LeftBottomBox", -2.5f, true));
        boxes.TopBox = Prefab(Box("TopBox", 0f, false));
        boxes.BottomBox = Prefab(Box("BottomBox", 0f, false));
        boxes.RightBottomBox = Prefab(Box("RightBottomBox", -2.5f, true));
        return Prefab(root);
    }

    /// <summary>Scene 2, the options scene (shop).</summary>
    public static void Options()
    {
        Common(false);
        Overlay(1f);
        GameObject load = Prefab(Overlay(0.1f));
        Button<close>("close", 0f, 0f).load = load;
        Obj("talants", 0f, 0f).AddComponent<talants>();
        GameObject marker = Prefab(Sprite(Obj("sphere_yes", 0f, 0f, -2f)));
        marker.AddComponent<sphere_yes>();
        string[] skins = { "anim", "metal", "normal" };
        for (int i = 0; i < 3; i++)
        {
            GameObject skin = Obj(skins[i], -1.6f + 1.6f * i, 3.2f, -1f);
            skin.AddComponent<CircleCollider2D>();
            skin.AddComponent<Renderer>();
            // Index 0 gets anim, 1 metal, 2 normal; all three share one marker in yes_.
            Set(i == 0 ? skin.AddComponent<anim>() : i == 1 ? skin.AddComponent<metal>() : skin.AddComponent<normal>(), "yes_", marker);
        }
        // These three popups are shared by every upgrade and card below; sure has sure_obj on the
        // left and cry_buttom on the right.
        GameObject cry = Popup("cry", Button<cry_buttom>("cry_buttom", 0f, -1f, -6f));
        GameObject funny = Popup("funny", Button<cry_buttom>("cry_buttom", 0f, -1f, -6f));
        GameObject sure = Popup("sure", Button<sure_obj>("sure_obj", -0.8f, -1f, -6f), Button<cry_buttom>("cry_buttom", 0.8f, -1f, -6f));
        Component[] upgrades = { Button<sharici_pause_>("sharici_pause_", -1.6f, 1.6f), Button<line_dlina>("line_dlina", 0f, 1.6f), Button<sharici_speed>("sharici_speed", 1.6f, 1.6f) };
        string[] helps = { "help", "help_line", "help_speed" };
        // numder runs 1 to 3 and takes upgrade numder - 1; its four level marks sit 0.3 apart
        // around its x, so the first upgrade at x -1.6 puts them at -2.05, -1.75, -1.45 and -1.15.
        for (int numder = 1; numder <= 3; numder++)
        {
            Component upgrade = upgrades[numder - 1];
            Set(upgrade, "cry", cry);
            Set(upgrade, "funny", funny);
            Set(upgrade, "sure", sure);
            float x = upgrade.transform.position.x;
            Set(Sprite(Obj("one_" + numder, x - 0.45f, 1.1f)).AddComponent<one>(), "numder", numder);
            Set(Sprite(Obj("two_" + numder, x - 0.15f, 1.1f)).AddComponent<two>(), "numder", numder);
            Set(Sprite(Obj("three_" + numder, x + 0.15f, 1.1f)).AddComponent<three>(), "numder", numder);
            Set(Sprite(Obj("four_" + numder, x + 0.45f, 1.1f)).AddComponent<four>(), "numder", numder);
            // Each upgrade gets its own help popup, help_, help_line_ or help_speed_, and a help
            // button beneath at y 0.4.
            GameObject popup = Popup(helps[numder - 1] + "_", Button<cry_buttom>("cry_buttom", 0f, -1f, -6f));
            Component help = numder == 1 ? Button<help>(helps[0], x, 0.4f) : numder == 2 ? Button<help_line>(helps[1], x, 0.4f) : Button<help_speed>(helps[2], x, 0.4f);
            Set(help, "help_", popup);
        }
        GameObject strip = Obj("cube_fon", 0f, -2.8f, 2f);
        // A 3D BoxCollider, which Host picks apart from 2D colliders, so one click can reach both
        // this strip and a 2D button over it.
        strip.AddComponent<BoxCollider>().size = new Vector3(5.625f, 2.8f, 1f);
        strip.AddComponent<cube_fon>();
        GameObject outline = Prefab(Sprite(Obj("yes", 0f, 0f, 0.5f)));
        outline.AddComponent<yes>();
        System.Func<GameObject, Component>[] cards = { c => c.AddComponent<fon_1>(), c => c.AddComponent<fon_2>(), c => c.AddComponent<fon_3>(),
            c => c.AddComponent<fon_4>(), c => c.AddComponent<fon_5>(), c => c.AddComponent<fon_6>(), c => c.AddComponent<fon_7>() };
        lift handle = Button<lift>("lift", 0f, -4.6f, -1f, 0.6f, 0.4f);
        for (int n = 1; n <= 7; n++)
        {
            GameObject card = Sprite(Obj("fon_" + n, 0f, -2.8f));
            // The collider comes to about 5.072464 × 0.29 ≈ 1.471 by 8.695652 × 0.3004 ≈ 2.612
            // world units; the zero z scale does not enter 2D bounds.
            card.transform.localScale = new Vector3(0.29f, 0.3004f, 0f);
            card.AddComponent<BoxCollider2D>().size = new Vector2(5.072464f, 8.695652f);
            Component script = cards[n - 1](card);
            Set(script, "yes_", outline);
            Set(handle, "fon_" + n + "_", card);
            // Card 1 gets no cry or sure popup, no eye button and no buy sprite.
            if (n == 1)
                continue;
            Set(script, "cry", cry);
            Set(script, "sure", sure);
            no eye = Child(card, Button<no>("no_" + n, 0f, -3.6f, -1f, 0.5f, 0.4f).gameObject).GetComponent<no>();
            eye.a = n;
            eye.fon_see = Background(n);
            Child(card, Sprite(Obj("buy(" + n + ")", 0f, -2f, -1f)));
        }
    }

    /// <summary>Scene 4, the tutorial.</summary>
    public static void Tutorial()
    {
        Common(false);
        Overlay(1f);
        GameObject load = Prefab(Overlay(0.1f));
        GameObject plus = Prefab(Sprite(Obj("plus_dva", 0f, 0f, -1f)));
        help_box boxes = Box("help_box", 2.5f, true).AddComponent<help_box>();
        boxes.box_2 = Prefab(Box("box_2", 2.5f, true));
        boxes.box_3 = Prefab(Box("box_3", -2.5f, true));
        boxes.box_4 = Prefab(Box("box_4", 0f, false));
        boxes.box_5 = Prefab(Box("box_5", 0f, false));
        boxes.box_6 = Prefab(Box("box_6", -2.5f, true));
        GameObject over = Prefab(Sprite(Obj("game_over_help", 0f, 0f, -5f)));
        over.AddComponent<game_over_help>().load = load;
        GameObject bomb = Ball("game_help_boom");
        // At x 2 the bomb's bounds, x 1.75 to 2.25, stay clear of the demo ball's, -1.75 to -1.25.
        bomb.transform.position = new Vector3(2f, 0f, 0f);
        game_help_boom fuse = bomb.AddComponent<game_help_boom>();
        Blast(bomb, "game_help_bom").AddComponent<game_help_bom>();
        fuse.plus_dva = plus;
        // The bomb becomes a prefab, blast included, before TutorialBall runs, so each demo ball's
        // s is the prefab.
        fuse.s = Prefab(bomb);
        // This demo ball stays live in the scene; a second, built the same way, becomes the prefab
        // in fuse.b.
        TutorialBall(plus, bomb, over);
        fuse.b = Prefab(TutorialBall(plus, bomb, over));
        game_help_line guided = Line("game_help_line").AddComponent<game_help_line>();
        guided.gold = new Material("gold");
        guided.def = new Material("def");
        Sprite(Obj("line_", 0f, -2f)).AddComponent<line_>();
        Button<close_help>("close_help", 0f, 0f).load = load;
    }

    /// <summary>The demo ball: purple, the colour of the right-bottom box it flies to.</summary>
    static GameObject TutorialBall(GameObject plus, GameObject bomb, GameObject over)
    {
        GameObject ball = Ball("game_help");
        ball.transform.position = new Vector3(-1.5f, 1.5f, 0f);
        ball.GetComponent<Renderer>().material.color = new Color(0.878f, 0f, 1f);
        game_help demo = ball.AddComponent<game_help>();
        demo.plus_dva = plus;
        demo.s = bomb;
        demo.game_over = over;
        return ball;
    }
}
