// Stand-in for the Unity engine (UnityEngine): the screen, input, application, time and utilities.
using System;

namespace UnityEngine
{
    public enum ScreenOrientation
    {
        Portrait
    }

    public static class SleepTimeout
    {
        public const int NeverSleep = -1;
    }

    public static class Screen
    {
        public static int width = 640, height = 960, sleepTimeout;
        public static ScreenOrientation orientation;

        public static void SetResolution(int width, int height, bool fullscreen)
        {
            Screen.width = width;
            Screen.height = height;
        }
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        internal static KeyCode? pressed;

        public static bool GetKeyDown(KeyCode key)
        {
            return pressed == key;
        }
    }

    public static class Application
    {
        public static int targetFrameRate;

        public static void LoadLevel(string name)
        {
            Console.WriteLine("LoadLevel " + name);
            Host.levelToLoad = name;
        }

        public static void OpenURL(string url)
        {
            // Only prints the address; Unity opens it.
            Console.WriteLine("OpenURL " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("Quit");
            Host.quit = true;
        }
    }

    public static class Time
    {
        public static float timeScale = 1;
        public static float deltaTime { get; internal set; }
    }

    public static class Resources
    {
        // Nothing is loaded here, so there is nothing to unload.
        public static void UnloadUnusedAssets()
        {
        }
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Random
    {
        static readonly System.Random random = new System.Random();

        public static int Range(int min, int max)
        {
            return random.Next(min, max);
        }
    }
}
