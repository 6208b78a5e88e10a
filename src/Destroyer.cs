/*
 * Exposes Unity's Object.Destroy as a static call for removing a GameObject.
 */
using UnityEngine;

namespace UnityLibs
{
    public class Destroyer
    {
        public static void destroy(GameObject obj)
        {
            UnityEngine.Object.Destroy(obj);
        }
    }
}
