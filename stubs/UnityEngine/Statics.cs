// Stand-in for Unity: time, input, log, stored preferences, application and screen.
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        /// <summary>
        /// deltaTime is fixed at one step, 0.02, in every callback. In Unity it equals the fixed
        /// step only inside FixedUpdate and varies with frame time in Update.
        /// </summary>
        public static float deltaTime=Engine.step;
        public static float time;
    }

    public enum KeyCode
    {
        Escape
    }

    // Set by the start from what the player types
    public static class Input
    {
        public static HashSet<string> buttons=new HashSet<string>();
        public static HashSet<KeyCode> keysDown=new HashSet<KeyCode>();

        public static bool GetButton(string buttonName) => buttons.Contains(buttonName);

        public static bool GetKeyDown(KeyCode key) => keysDown.Contains(key);
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            System.Console.Error.WriteLine(message);
        }
    }

    // Kept in a small file in the working directory
    public static class PlayerPrefs
    {
        const string file="PlayerPrefs.txt";

        static Dictionary<string,int> Read()
        {
            Dictionary<string,int> values=new Dictionary<string,int>();
            if(File.Exists(file))
            {
                foreach(string line in File.ReadAllLines(file))
                {
                    string[] pair=line.Split('=');
                    values[pair[0]]=int.Parse(pair[1]);
                }
            }
            return values;
        }

        public static int GetInt(string key)
        {
            Read().TryGetValue(key,out int value);
            return value;
        }

        public static void SetInt(string key,int value)
        {
            Dictionary<string,int> values=Read();
            values[key]=value;
            File.WriteAllLines(file,values.Select(pair => pair.Key+"="+pair.Value));
        }

        public static void DeleteAll()
        {
            File.Delete(file);
        }
    }

    public static class Application
    {
        public static bool hasQuit;

        public static void Quit()
        {
            // Quit only sets the flag that Program's loops check, whereas Unity closes the player.
            hasQuit=true;
        }
    }

    public enum ScreenOrientation
    {
        Portrait,
        LandscapeLeft
    }

    public static class Screen
    {
        public static ScreenOrientation orientation;
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The scenes the start builds, by name
        public static Dictionary<string,System.Action> scenes=new Dictionary<string,System.Action>();
        public static string next;

        public static void LoadScene(string sceneName)
        {
            next=sceneName;
        }
    }
}
