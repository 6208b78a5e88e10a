// Stand-in for the Unity engine, which can't run here: only the members that UnityLibs calls.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Object
    {
        protected static readonly List<Object> scene = new List<Object>();

        public string name;

        public static T Instantiate<T>(T original) where T : Object
        {
            var copy = (T)original.MemberwiseClone();
            copy.name = original.name + "(Clone)";
            if (copy is GameObject item)
            {
                item.transform = new Transform { localScale = item.transform.localScale };
            }
            scene.Add(copy);
            return copy;
        }

        public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object
        {
            return scene.OfType<T>().Where(o => includeInactive || (o as GameObject).activeSelf).ToArray();
        }

        /// <summary>
        /// This stub removes the object from the scene list at once, while Unity delays the actual
        /// destruction until after the current Update loop.
        /// </summary>
        public static void Destroy(Object obj)
        {
            scene.Remove(obj);
        }
    }

    public class GameObject : Object
    {
        public Transform transform = new Transform();

        public bool activeSelf { get; private set; } = true;

        public GameObject(string name)
        {
            this.name = name;
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }
    }

    public class Transform
    {
        public Transform parent;
        public Vector3 localScale = Vector3.one;
    }

    public struct Vector3
    {
        public static readonly Vector3 one = new Vector3(1, 1, 1);

        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public static class Resources
    {
        public static readonly Dictionary<string, Object> prefabs = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            return prefabs.TryGetValue(path, out var prefab) ? prefab : null;
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.WriteLine(message);
        }
    }
}
