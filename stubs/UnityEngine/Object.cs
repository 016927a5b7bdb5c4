// Stand-in for Unity's engine (not Unity itself): objects, game objects and components, kept in
// one static scene that the host fills, steps and resets through Player.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        /// <summary>
        /// Only a null reference is false here; in Unity an object that has been destroyed also
        /// tests false.
        /// </summary>
        public static implicit operator bool(Object o)
        {
            return (object)o != null;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return FindObjectsOfType<T>().FirstOrDefault();
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return Player.objects.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();
        }

        /// <summary>A copy named "name(Clone)" holding copies of the original's components.</summary>
        public static GameObject Instantiate(GameObject original)
        {
            // The copy gets no children, because the transform clone drops them, and its
            // behaviours wait for the next Player.Step to wake. Unity copies the whole child
            // hierarchy and calls Awake on an active copy during Instantiate.
            GameObject copy = new GameObject(original.name + "(Clone)");
            copy.components.Clear();
            foreach (Component c in original.components)
            {
                Component clone = c.Clone();
                clone.gameObject = copy;
                copy.components.Add(clone);
                if (clone is Transform t)
                {
                    copy.transform = t;
                }
            }
            copy.SetActive(original.activeSelf);
            return copy;
        }
    }

    public class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Player.objects.Add(this);
        }

        public Transform transform { get; internal set; }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return active; } }

        internal bool activeInHierarchy
        {
            get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActive(bool value)
        {
            active = value;
        }

        public T GetComponent<T>()
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T[] GetComponents<T>()
        {
            return components.OfType<T>().ToArray();
        }

        public T GetComponentInChildren<T>()
        {
            T found = GetComponent<T>();
            for (int i = 0; found == null && i < transform.childCount; i++)
            {
                if (transform.GetChild(i).gameObject.activeSelf)
                {
                    found = transform.GetChild(i).gameObject.GetComponentInChildren<T>();
                }
            }
            return found;
        }

        /// <summary>A Transform subtype such as RectTransform takes the place of the plain one.</summary>
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            if (component is Transform t)
            {
                if (transform != null)
                {
                    components.Remove(transform);
                    t.SetParent(transform.parent, false);
                    transform.SetParent(null, false);
                }
                transform = t;
            }
            components.Add(component);
            return component;
        }

        public static GameObject Find(string name)
        {
            return Player.objects.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }

        public override string name
        {
            get { return gameObject.name; }
            set { gameObject.name = value; }
        }

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }

        public T GetComponentInParent<T>()
        {
            T found = GetComponent<T>();
            return found != null || transform.parent == null ? found : transform.parent.GetComponentInParent<T>();
        }

        internal virtual Component Clone()
        {
            return (Component)MemberwiseClone();
        }
    }

    public class Behaviour : Component
    {
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awake;
        internal bool started;

        internal override Component Clone()
        {
            MonoBehaviour clone = (MonoBehaviour)base.Clone();
            clone.awake = false;
            clone.started = false;
            return clone;
        }
    }

    public class ScriptableObject : Object
    {
    }
}
