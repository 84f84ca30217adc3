// Stand-in for Unity's object model (Object, GameObject, Component, Behaviour, MonoBehaviour,
// Transform): only what the game's scripts use. The frame that drives them is in Host.cs.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Object
    {
        public string name;

        internal Object ShallowCopy() => (Object)MemberwiseClone();

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return Host.Copy((GameObject)original, position, rotation);
        }

        /// <summary>Takes the object and its children away at the end of the frame.</summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
                Host.MarkDestroyed(go);
        }
    }

    public class GameObject : Object
    {
        public string tag = "Untagged";
        public Transform transform;
        internal List<Component> components = new List<Component>();
        internal bool prefab, destroyed;

        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform { gameObject = this };
            components.Add(transform);
            Host.objects.Add(this);
        }

        public T GetComponent<T>() where T : class
        {
            foreach (Component c in components)
                if (c is T t)
                    return t;
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T c = Host.Construct<T>();
            c.gameObject = this;
            components.Add(c);
            return c;
        }

        /// <summary>The first live scene object of that name; prefabs are never found.</summary>
        public static GameObject Find(string name)
        {
            foreach (GameObject o in Host.objects)
                if (o.name == name && !o.prefab)
                    return o;
            return null;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject;

        public Transform transform => gameObject.transform;

        public string tag
        {
            get => gameObject.tag;
            set => gameObject.tag = value;
        }

        public T GetComponent<T>() where T : class => gameObject.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;
    }

    /// <summary>
    /// Holds the world position; a child keeps its offset when its parent moves, while the
    /// parent's scale and rotation do not pass on.
    /// </summary>
    public class Transform : Component
    {
        Vector3 worldPosition;
        public Quaternion rotation = Quaternion.identity;
        public Vector3 localScale = new Vector3(1f, 1f, 1f);
        internal Transform parentTransform;
        internal List<Transform> children = new List<Transform>();

        public Vector3 position
        {
            get => worldPosition;
            set
            {
                Vector3 shift = value - worldPosition;
                worldPosition = value;
                foreach (Transform child in children)
                    child.position += shift;
            }
        }

        public Transform parent
        {
            get => parentTransform;
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }
    }
}
