// Stand-in for the Unity engine: the objects and components that src/ uses, not the engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool kept;
        internal bool destroyed;
        internal static readonly List<Object> dying = new List<Object>();

        // Takes the object out at the end of the frame.
        public static void Destroy(Object obj)
        {
            dying.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            // Unlike Unity, which keeps the whole object when given a component, passing a
            // component here keeps nothing: loading checks only each GameObject's own flag.
            target.kept = true;
        }

        public static T[] FindObjectsOfType<T>() where T : Component
        {
            return GameObject.all.Where(go => go.activeSelf).SelectMany(go => go.components).OfType<T>().ToArray();
        }

        internal virtual void Remove()
        {
            destroyed = true;
        }

        // As in Unity, a destroyed object compares equal to null.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed;
            bool bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return other is Object obj && this == obj;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> all = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        public Transform transform { get; }
        public bool activeSelf { get; private set; } = true;

        public GameObject()
        {
            // The transform is not in the components list, so GetComponent<Transform>() gives null
            // here, unlike Unity, which returns it.
            transform = new Transform { gameObject = this };
            all.Add(this);
        }

        // Makes the component, joins it to this object and calls its Awake.
        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T { gameObject = this };
            components.Add(component);
            PlayerLoop.Call(component, "Awake");
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        internal override void Remove()
        {
            base.Remove();
            components.ForEach(component => component.Remove());
            all.Remove(this);
        }
    }

    public class Component : Object
    {
        internal bool started;
        public GameObject gameObject { get; internal set; }
        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }
    }

    public class MonoBehaviour : Component
    {
    }

    public class Transform : Component
    {
        public Vector3 position;
        public Quaternion rotation;
        public Vector3 localScale = new Vector3(1, 1, 1);
    }

    public class SerializeField : Attribute
    {
    }

    public class RequireComponent : Attribute
    {
        /// <summary>
        /// The argument is ignored: unlike Unity, AddComponent does not add the required component.
        /// </summary>
        public RequireComponent(Type requiredComponent)
        {
        }
    }
}
