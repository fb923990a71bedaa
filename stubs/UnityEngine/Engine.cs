// Stand-in for the Unity engine: UnityEngine.Debug, Random and Application, and
// UnityEngine.SceneManagement.SceneManager.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void Log(object message)
        {
            Console.Error.WriteLine(message);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        /// <summary>
        /// A whole number from min up to, but not including, max.
        /// </summary>
        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }

    public static class Application
    {
        /// <summary>
        /// Raised by Quit; the host ends the program on it.
        /// </summary>
        public static event Action quitting;

        public static void Quit()
        {
            quitting?.Invoke();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(int sceneBuildIndex)
        {
            Host.Load(sceneBuildIndex);
        }
    }
}
