/*
 * Builds GameObjects from prefabs, either passed in or loaded by Resources path; each path
 * overload loads the asset and hands it to its prefab overload. Copies are named after the prefab
 * unless a name is given. The unique variants search every scene object, active or not, for that
 * name, then reuse the first match or destroy it before creating a fresh copy.
 */
using System;
using UnityEngine;

namespace UnityLibs
{
    public class PrefabFactory
    {
        public static GameObject create(GameObject prefab, string name = null, GameObject parent = null, bool active = true)
        {
            Logger.info("[Prefab] Prefab => " + prefab.name + ", Name => " + name + ", Active => " + active);
            
            var item = UnityEngine.Object.Instantiate(prefab);

            // Instantiate appends "(Clone)" to the copy's name, so without this rename
            // createUnique would never find copies it made earlier.
            item.name = name != null ? name : prefab.name;
            item.transform.parent = parent != null ? parent.transform : null;
            // Reparenting keeps the world scale, so under a parent of scale 2 the local scale
            // would become 0.5; resetting it to one lets the copy take on the parent's scale.
            item.transform.localScale = Vector3.one;

            item.SetActive(active);

            return item;
        }

        public static GameObject create(string path, string name = null, GameObject parent = null, bool active = true)
        {
            Logger.info("[Prefab] Path => " + path + ", Name => " + name);

            // The cast yields null both when nothing exists at the path and when the asset there
            // is not a GameObject.
            var prefab = Resources.Load(path) as GameObject;

            return create(prefab, name, parent, active);
        }

        public static GameObject createUnique(GameObject prefab, GameObject parent = null, bool active = true)
        {
            // GameObject.Find would miss an inactive copy, so the search includes inactive objects.
            var obj = Array.Find(UnityEngine.Object.FindObjectsOfType<GameObject>(true), o => o.name == prefab.name);

            if (obj == null)
            {
                obj = create(prefab, null, parent, active);
            }
            else
            {
                Logger.info("[Prefab] Found GameObject => " + prefab.name);
            }

            return obj;
        }

        public static GameObject createUnique(string path, GameObject parent = null, bool active = true)
        {
            Logger.info("[Prefab] Create Unique Path => " + path);

            return createUnique(Resources.Load(path) as GameObject, parent, active);
        }

        public static GameObject createUniqueWithDestroy(GameObject prefab, GameObject parent = null, bool active = true)
        {
            // Only the first object whose name matches is destroyed; any further objects with that
            // name remain.
            var obj = Array.Find(UnityEngine.Object.FindObjectsOfType<GameObject>(true), o => o.name == prefab.name);

            if (obj != null)
            {
                Logger.info("[Prefab] Found GameObject => " + prefab.name);
                Destroyer.destroy(obj);
            }

            return create(prefab, null, parent, active);
        }

        public static GameObject createUniqueWithDestroy(string path, GameObject parent = null, bool active = true)
        {
            Logger.info("[Prefab] Create Unique Path => " + path);

            return createUniqueWithDestroy(Resources.Load(path) as GameObject, parent, active);
        }
    }
}
