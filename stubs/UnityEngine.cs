// Stand-in for Unity, which can't be had here and is not rebuilt. It holds only the members that
// mqttTest and the start call. It draws the screen by writing one line "<object name>: <value>"
// to standard output whenever a text, an input field, an image's sprite or an object's active
// state changes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class GameObject
    {
        readonly List<Component> components = new List<Component>();

        public GameObject(string name)
        {
            this.name = name;
        }

        public string name { get; }
        public bool activeSelf { get; private set; } = true;
        public GameObject gameObject => this;

        public void SetActive(bool value)
        {
            if (activeSelf == value) return;
            activeSelf = value;
            Console.WriteLine(name + ": " + (value ? "active" : "inactive"));
        }

        public T GetComponent<T>() where T : Component
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            T component = new T();
            component.gameObject = this;
            components.Add(component);
            return component;
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }

        public T GetComponent<T>() where T : Component
        {
            return gameObject.GetComponent<T>();
        }

        /// <summary>
        /// Writes the line that stands for redrawing this object on screen.
        /// </summary>
        protected void Draw(string value)
        {
            Console.WriteLine(gameObject.name + ": " + value.Replace("\n", "\\n"));
        }
    }

    public class MonoBehaviour : Component
    {
        readonly List<(DateTime due, string methodName)> pending = new List<(DateTime due, string methodName)>();

        /// <summary>
        /// Calls the named method of this behaviour, private ones too.
        /// </summary>
        public void SendMessage(string methodName)
        {
            GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).Invoke(this, null);
        }

        public void Invoke(string methodName, float time)
        {
            pending.Add((DateTime.UtcNow.AddSeconds(time), methodName));
        }

        /// <summary>
        /// The engine's part: calls, once, every Invoke that has come due. Run on the frame thread.
        /// </summary>
        public void RunDueInvokes()
        {
            DateTime now = DateTime.UtcNow;
            List<(DateTime due, string methodName)> due = pending.FindAll(p => p.due <= now);
            pending.RemoveAll(p => p.due <= now);
            foreach ((DateTime _, string methodName) in due)
            {
                SendMessage(methodName);
            }
        }
    }

    public class Sprite
    {
        public string name;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }
    }

    /// <summary>
    /// Keeps its keys as "key=value" lines in PlayerPrefs.txt in the working directory, read and
    /// written on each call.
    /// </summary>
    public static class PlayerPrefs
    {
        const string FileName = "PlayerPrefs.txt";

        public static int GetInt(string key, int defaultValue)
        {
            return Load().TryGetValue(key, out int value) ? value : defaultValue;
        }

        public static void SetInt(string key, int value)
        {
            Dictionary<string, int> prefs = Load();
            prefs[key] = value;
            File.WriteAllLines(FileName, prefs.Select(p => p.Key + "=" + p.Value));
        }

        static Dictionary<string, int> Load()
        {
            Dictionary<string, int> prefs = new Dictionary<string, int>();
            if (File.Exists(FileName))
            {
                foreach (string line in File.ReadAllLines(FileName))
                {
                    string[] parts = line.Split('=');
                    prefs[parts[0]] = int.Parse(parts[1]);
                }
            }
            return prefs;
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        string value = string.Empty;

        public string text
        {
            get => value;
            set
            {
                if (this.value == value) return;
                this.value = value;
                Draw(value);
            }
        }
    }

    /// <summary>
    /// Shares Text's text and drawing; no code here asks an input field's object for a Text.
    /// </summary>
    public class InputField : Text
    {
    }

    public class Image : Component
    {
        Sprite value;

        public Sprite sprite
        {
            get => value;
            set
            {
                if (this.value == value) return;
                this.value = value;
                Draw(value.name);
            }
        }
    }

    public class Button : Component
    {
    }
}
