// A stand-in for the Unity engine's objects, not Unity itself: game objects in the scene and the
// components on them, with only the members that the scripts in src/ and the example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        public string name { get; set; }

        /// <summary>The game object leaves the scene; its scripts and coroutines stop.</summary>
        public static void Destroy(Object obj)
        {
            var gameObject = (GameObject)obj;
            Engine.Scene.Remove(gameObject);
            Engine.Stop(gameObject);
            Engine.Write($"Destroy({gameObject.name})");
        }

        /// <summary>A copy of the game object and its parts, named "name(Clone)", at the position.</summary>
        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            var source = (GameObject)original;
            var copy = new GameObject(source.name + "(Clone)");
            copy.activeSelf = source.activeSelf;
            foreach (var part in source.components.Skip(1))
                copy.Add(part.Copy());
            Engine.Write($"Instantiate({source.name})");
            copy.transform.position = position;
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();

        /// <summary>A new game object in the scene, on, with a Transform.</summary>
        public GameObject(string name)
        {
            this.name = name;
            Add(new Transform());
            Engine.Scene.Add(this);
        }

        public bool activeSelf { get; internal set; } = true;

        public Transform transform => (Transform)components[0];

        public void SetActive(bool value)
        {
            activeSelf = value;
            if (!value)
                Engine.Stop(this);
            Engine.Write($"{name}.SetActive({value.ToString().ToLowerInvariant()})");
        }

        public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

        public Component GetComponent(Type type) => components.FirstOrDefault(type.IsInstanceOfType);

        public Component AddComponent(Type type) => Add((Component)Activator.CreateInstance(type));

        /// <summary>Calls the method on every script of this object, if it is on, as SendMessage does.</summary>
        public void SendMessage(string methodName)
        {
            if (activeSelf)
                foreach (var behaviour in components.OfType<MonoBehaviour>().ToList())
                    Engine.Send(behaviour, methodName);
        }

        internal Component Add(Component component)
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

        internal Component Copy() => (Component)MemberwiseClone();

        /// <summary>Sets an enabled flag and logs it when it changes.</summary>
        internal void SetEnabled(ref bool field, bool value)
        {
            if (field != value)
                Engine.Write($"{gameObject.name}.{GetType().Name}.enabled = {value.ToString().ToLowerInvariant()}");
            field = value;
        }
    }

    public class Behaviour : Component
    {
        bool isEnabled = true;

        public bool enabled
        {
            get => isEnabled;
            set => SetEnabled(ref isEnabled, value);
        }
    }

    public class MonoBehaviour : Behaviour
    {
        public void StartCoroutine(IEnumerator routine) => Engine.StartRoutine(this, routine);
    }

    public class Transform : Component
    {
        Vector3 place;
        Vector3 facing;

        public Vector3 position
        {
            get => place;
            set
            {
                place = value;
                Engine.Write($"{gameObject.name}.position = {value}");
            }
        }

        /// <summary>Turns to face the target; logs the new facing when it changes.</summary>
        public void LookAt(Transform target)
        {
            var way = target.position - place;
            var length = Vector3.Distance(target.position, place);
            if (length == 0 || Vector3.Distance(way / length, facing) < 1e-4f)
                return;
            facing = way / length;
            Engine.Write($"{gameObject.name} faces {target.gameObject.name} {facing}");
        }
    }
}
