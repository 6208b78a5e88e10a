/*
 * Sends info messages to Unity's console through Debug.Log.
 */
namespace UnityLibs
{
    public class Logger
    {
        public static void info(string message)
        {
            UnityEngine.Debug.Log(message);
        }
    }
}
