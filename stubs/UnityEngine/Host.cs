// Stand-in engine loop, not Unity's own: it runs one frame the way the game's scripts expect
// (bodies move, contacts, mouse messages, Start, Update, destroys, a pending level load) and gives
// the host its few hooks: register scene builders, load a scene, run a frame, set the pointer,
// press a key, make a prefab, list live objects, clear preferences, seed Random, read sound plays
// and the logged errors.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal static List<GameObject> objects = new List<GameObject>();
        internal static int? pendingLevel;
        internal static bool constructing;
        static List<GameObject> dying = new List<GameObject>();
        static Dictionary<int, Action> builders = new Dictionary<int, Action>();
        static List<(Collider2D, Collider2D)> touching = new List<(Collider2D, Collider2D)>();
        static List<GameObject> hovered = new List<GameObject>(), pressed = new List<GameObject>();
        static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

        /// <summary>What the scripts' messages threw: class, message and exception.</summary>
        public static List<string> Errors = new List<string>();
        public static int frameCount;

        /// <summary>Forgets the scene, the preferences and the input, as a new process has them.</summary>
        public static void Reset()
        {
            ClearScene();
            Errors.Clear();
            pendingLevel = null;
            frameCount = 0;
            Time.timeScale = 1f;
            Input.held = Input.wasHeld = false;
            Input.pressedKey = KeyCode.None;
            Input.mousePosition = new Vector3();
            ClearPrefs();
        }

        static void ClearScene()
        {
            objects.Clear();
            dying.Clear();
            touching.Clear();
            hovered.Clear();
            pressed.Clear();
        }

        public static void RegisterScene(int level, Action build) { builders[level] = build; }

        /// <summary>Every scene object goes, the builder of that level runs, then Awake.</summary>
        public static void LoadScene(int level)
        {
            ClearScene();
            Application.loadedLevel = level;
            builders[level]();
            foreach (GameObject o in objects.ToArray())
                if (!o.prefab)
                    foreach (Component c in o.components.ToArray())
                        if (c is MonoBehaviour b)
                            Awake(b);
        }

        /// <summary>Keeps the object and its children out of the scene: no messages, never found.</summary>
        public static GameObject MakePrefab(GameObject go)
        {
            go.prefab = true;
            foreach (Transform child in go.transform.children)
                MakePrefab(child.gameObject);
            return go;
        }

        public static IEnumerable<GameObject> LiveObjects() => objects.Where(o => !o.prefab);

        public static void SetPointer(float x, float y, bool held)
        {
            Input.mousePosition = new Vector3(x, y, 0f);
            Input.held = held;
        }

        /// <summary>The key reads as pressed during the next frame.</summary>
        public static void PressKey(KeyCode key) { Input.pressedKey = key; }

        public static void ClearPrefs() { PlayerPrefs.values.Clear(); }

        public static IReadOnlyDictionary<string, object> Prefs() => PlayerPrefs.values;

        public static void SeedRandom(int seed) { Random.source = new System.Random(seed); }

        public static int PlayCount(AudioSource source) => source.plays;

        public static void RunFrame()
        {
            frameCount++;
            // Bodies move once per frame by velocity times Time.deltaTime; Unity steps its physics
            // at a fixed timestep instead, apart from the frame rate.
            foreach (GameObject o in LiveObjects().ToArray())
                if (o.GetComponent<Rigidbody2D>() is Rigidbody2D body)
                    o.transform.position += (Vector3)(body.velocity * Time.deltaTime);
            Contacts();
            Mouse();
            // Of the per-frame messages only Start and Update are sent; FixedUpdate, LateUpdate,
            // OnEnable, OnDisable and OnDestroy, which Unity sends, never arrive.
            List<MonoBehaviour> behaviours = LiveObjects().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
            foreach (MonoBehaviour b in behaviours)
                if (!b.started && b.enabled)
                {
                    b.started = true;
                    Call(b, "Start");
                }
            foreach (MonoBehaviour b in behaviours)
                if (b.started && b.enabled)
                    Call(b, "Update");
            foreach (GameObject o in dying)
            {
                objects.Remove(o);
                o.transform.parent = null;
            }
            dying.Clear();
            Input.wasHeld = Input.held;
            Input.pressedKey = KeyCode.None;
            if (pendingLevel is int level)
            {
                pendingLevel = null;
                LoadScene(level);
            }
        }

        /// <summary>
        /// Makes a component the way Unity does: its constructor and field initializers may not read
        /// the screen size; such a read throws, the error is logged and the fields not yet set keep
        /// their defaults.
        /// </summary>
        internal static T Construct<T>() where T : Component
        {
            T c = (T)System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(typeof(T));
            constructing = true;
            try
            {
                typeof(T).GetConstructor(Type.EmptyTypes).Invoke(c, null);
            }
            catch (TargetInvocationException e)
            {
                Errors.Add($"{typeof(T).Name} constructor: {e.InnerException.GetType().Name}: {e.InnerException.Message}");
                if (c is Behaviour b)
                    b.enabled = true;
            }
            finally
            {
                constructing = false;
            }
            return c;
        }

        internal static void MarkDestroyed(GameObject go)
        {
            if (go.destroyed)
                return;
            go.destroyed = true;
            dying.Add(go);
            foreach (Transform child in go.transform.children.ToArray())
                MarkDestroyed(child.gameObject);
        }

        /// <summary>
        /// Copies the object with its children; references into the copied tree are pointed at
        /// the copy; the copy is placed at position, children keeping their offsets; Awake runs.
        /// </summary>
        internal static GameObject Copy(GameObject original, Vector3 position, Quaternion rotation)
        {
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(original, map);
            copy.name = original.name + "(Clone)";
            foreach (Object o in map.Values)
                if (o is Component c && !(c is Transform))
                    for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                        foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                            if (f.GetValue(c) is Object v && map.TryGetValue(v, out Object inside))
                                f.SetValue(c, inside);
            copy.transform.position = position;
            copy.transform.rotation = rotation;
            foreach (Object o in map.Values.ToArray())
                if (o is MonoBehaviour b)
                    Awake(b);
            return copy;
        }

        static GameObject CopyTree(GameObject original, Dictionary<Object, Object> map)
        {
            GameObject g = new GameObject(original.name) { tag = original.tag };
            map[original] = g;
            map[original.transform] = g.transform;
            g.transform.position = original.transform.position;
            g.transform.rotation = original.transform.rotation;
            g.transform.localScale = original.transform.localScale;
            foreach (Component c in original.components)
            {
                if (c is Transform)
                    continue;
                Component k = (Component)c.ShallowCopy();
                k.gameObject = g;
                if (k is MonoBehaviour m)
                    m.awoken = m.started = false;
                if (k is Renderer r)
                    r.material = new Material(r.material);
                if (k is LineRenderer line)
                    line.positions = new List<Vector3>(line.positions);
                if (k is AudioSource a)
                    a.plays = 0;
                g.components.Add(k);
                map[c] = k;
            }
            foreach (Transform child in original.transform.children.ToArray())
                CopyTree(child.gameObject, map).transform.parent = g.transform;
            return g;
        }

        static void Awake(MonoBehaviour b)
        {
            if (b.awoken)
                return;
            b.awoken = true;
            Call(b, "Awake");
        }

        /// <summary>Calls a message by name, public or not; one that throws is logged.</summary>
        static void Call(MonoBehaviour b, string message, object argument = null)
        {
            Type type = b.GetType();
            if (!methods.TryGetValue((type, message), out MethodInfo method))
                methods[(type, message)] = method = type.GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method == null)
                return;
            try
            {
                method.Invoke(b, method.GetParameters().Length == 0 ? null : new[] { argument });
            }
            catch (TargetInvocationException e)
            {
                Errors.Add($"{type.Name}.{message}: {e.InnerException.GetType().Name}: {e.InnerException.Message}");
            }
        }

        static void Send(GameObject go, string message, object argument = null)
        {
            if (go.destroyed)
                return;
            foreach (Component c in go.components.ToArray())
                if (c is MonoBehaviour b)
                    Call(b, message, argument);
        }

        static GameObject Body(Collider2D c)
        {
            for (Transform t = c.transform; t != null; t = t.parent)
                if (t.gameObject.GetComponent<Rigidbody2D>() != null)
                    return t.gameObject;
            return null;
        }

        static bool Overlap((Vector2 min, Vector2 max) a, (Vector2 min, Vector2 max) b)
        {
            return a.min.x < b.max.x && b.min.x < a.max.x && a.min.y < b.max.y && b.min.y < a.max.y;
        }

        /// <summary>
        /// A collider of a body touches every other enabled collider whose bounds overlap its
        /// own, except those of the same body: Enter, then Stay, then Exit, to both objects.
        /// </summary>
        static void Contacts()
        {
            List<Collider2D> colliders = LiveObjects().Where(o => !o.destroyed)
                .SelectMany(o => o.components.OfType<Collider2D>()).Where(c => c.enabled).ToList();
            List<(Collider2D, Collider2D)> now = new List<(Collider2D, Collider2D)>();
            for (int i = 0; i < colliders.Count; i++)
            {
                GameObject body = Body(colliders[i]);
                if (body == null)
                    continue;
                for (int j = 0; j < colliders.Count; j++)
                {
                    GameObject other = Body(colliders[j]);
                    // Contact is only an overlap of bounds: solid pairs are reported but never
                    // pushed apart, unlike Unity's physics.
                    if (i != j && other != body && (other == null || j > i) && Overlap(colliders[i].Bounds(), colliders[j].Bounds()))
                        now.Add((colliders[i], colliders[j]));
                }
            }
            foreach ((Collider2D, Collider2D) pair in now)
                Deliver(pair, touching.Contains(pair) ? "Stay2D" : "Enter2D");
            foreach ((Collider2D, Collider2D) pair in touching)
                if (!now.Contains(pair))
                    Deliver(pair, "Exit2D");
            touching = now;
        }

        static void Deliver((Collider2D a, Collider2D b) pair, string phase)
        {
            if (pair.a.isTrigger || pair.b.isTrigger)
            {
                Send(pair.a.gameObject, "OnTrigger" + phase, pair.b);
                Send(pair.b.gameObject, "OnTrigger" + phase, pair.a);
            }
            else
            {
                Send(pair.a.gameObject, "OnCollision" + phase, new Collision2D { gameObject = pair.b.gameObject, collider = pair.b });
                Send(pair.b.gameObject, "OnCollision" + phase, new Collision2D { gameObject = pair.a.gameObject, collider = pair.a });
            }
        }

        /// <summary>
        /// The nearest enabled 2D collider under the pointer (smallest z) and, on its own, the
        /// nearest 3D box collider.
        /// </summary>
        static List<GameObject> Pick(Vector2 p)
        {
            GameObject flat = null, solid = null;
            foreach (GameObject o in LiveObjects().Where(o => !o.destroyed))
                foreach (Component c in o.components)
                {
                    float z = o.transform.position.z;
                    // A point is over a 2D collider when strictly inside its rectangular bounds,
                    // not its true shape as in Unity.
                    if (c is Collider2D col && col.enabled && Overlap(col.Bounds(), (p, p)) && (flat == null || z < flat.transform.position.z))
                        flat = o;
                    if (c is BoxCollider box && box.enabled && Math.Abs(p.x - o.transform.position.x) < Math.Abs(box.size.x * o.transform.localScale.x) / 2f
                        && Math.Abs(p.y - o.transform.position.y) < Math.Abs(box.size.y * o.transform.localScale.y) / 2f && (solid == null || z < solid.transform.position.z))
                        solid = o;
                }
            return new[] { flat, solid }.Where(o => o != null).ToList();
        }

        static void Mouse()
        {
            Camera camera = Camera.main;
            if (camera == null)
                return;
            List<GameObject> under = Pick(camera.ScreenToWorldPoint(Input.mousePosition));
            // Only OnMouseExit, OnMouseDown, OnMouseDrag and OnMouseUp are sent; Unity's
            // OnMouseEnter, OnMouseOver and OnMouseUpAsButton never arrive.
            foreach (GameObject o in hovered)
                if (!under.Contains(o))
                    Send(o, "OnMouseExit");
            hovered = under;
            if (Input.GetMouseButtonDown(0))
            {
                pressed = under;
                foreach (GameObject o in pressed)
                    Send(o, "OnMouseDown");
            }
            else if (Input.held)
                foreach (GameObject o in pressed)
                    Send(o, "OnMouseDrag");
            else if (Input.GetMouseButtonUp(0))
            {
                foreach (GameObject o in pressed)
                    Send(o, "OnMouseUp");
                pressed = new List<GameObject>();
            }
        }
    }
}
