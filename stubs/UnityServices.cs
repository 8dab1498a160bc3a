// Stand-in for Unity's time, input, resources, camera, application, sound, rendering and animator
// types (UnityEngine, UnityEngine.SceneManagement). The host sets what the player's device would:
// input, network reachability, registered prefabs and the animator controllers' trigger states.
// Only what the game and the host call is here.
using System;
using System.Collections.Generic;
using System.IO;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
    }

    /// <summary>
    /// The host presses and releases the mouse button; the down and up flags hold for one frame.
    /// </summary>
    public static class Input
    {
        static bool _held;
        static bool _down;
        static bool _up;

        public static Vector3 mousePosition { get; set; }

        public static bool GetMouseButtonDown(int button) { return button == 0 && _down; }
        public static bool GetMouseButton(int button) { return button == 0 && _held; }
        public static bool GetMouseButtonUp(int button) { return button == 0 && _up; }

        public static void SetMouseButton(bool pressed)
        {
            _down = pressed && !_held;
            _up = !pressed && _held;
            _held = pressed;
        }

        internal static void EndFrame()
        {
            _down = false;
            _up = false;
        }

        internal static void Reset()
        {
            _held = false;
            EndFrame();
        }
    }

    public class TextAsset : Object
    {
        public string text;
    }

    public class AudioClip : Object
    {
    }

    /// <summary>
    /// Text assets are the .txt files under Assets/Resources of the current directory, as in the
    /// project folder; prefabs are those the host registered; an audio clip is a silent placeholder
    /// named by its path.
    /// </summary>
    public static class Resources
    {
        internal static readonly Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        internal static GameObject assets;

        public static T Load<T>(string path) where T : Object
        {
            if (typeof(T) == typeof(TextAsset))
            {
                string file = Path.Combine("Assets", "Resources", path + ".txt");
                return File.Exists(file) ? (T)(Object)new TextAsset { name = path, text = File.ReadAllText(file) } : null;
            }
            if (typeof(T) == typeof(AudioClip))
            {
                return (T)(Object)new AudioClip { name = path };
            }
            return prefabs.TryGetValue(path, out GameObject prefab) ? prefab as T : null;
        }

        /// <summary>
        /// Keeps the prefab as an asset: it is moved under an inactive holder, so its scripts get no
        /// messages, while its copies are active.
        /// </summary>
        public static void Register(string path, GameObject prefab)
        {
            if (assets == null)
            {
                assets = new GameObject("Assets");
                assets.SetActive(false);
            }
            prefab.transform.SetParent(assets.transform, false);
            prefab.SetActive(true);
            prefabs[path] = prefab;
        }
    }

    /// <summary>
    /// The main camera: a screen point is read as the world point.
    /// </summary>
    public class Camera : Behaviour
    {
        public static Camera main { get; } = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaLocalAreaNetwork
    }

    public static class Application
    {
        public static NetworkReachability internetReachability { get; set; } = NetworkReachability.ReachableViaLocalAreaNetwork;
    }

    /// <summary>
    /// Plays nothing; remembers what it was asked to play.
    /// </summary>
    public class AudioSource : Behaviour
    {
        public readonly List<string> played = new List<string>();

        public void PlayOneShot(AudioClip clip)
        {
            played.Add(clip.name);
        }
    }

    public class SpriteRenderer : Component
    {
        public Color color = Color.white;
        public int sortingOrder;
        public Vector2 size;
    }

    public class CanvasGroup : Behaviour
    {
        public float alpha = 1;
    }

    /// <summary>
    /// A trigger moves to the state that the controller map gives for it, at once.
    /// </summary>
    public class Animator : Behaviour
    {
        public Dictionary<string, string> controller = new Dictionary<string, string>();
        public string state = string.Empty;

        public void SetTrigger(string trigger)
        {
            if (controller.TryGetValue(trigger, out string next))
            {
                state = next;
            }
        }

        public bool IsInTransition(int layer)
        {
            return false;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer)
        {
            return new AnimatorStateInfo(state);
        }
    }

    public struct AnimatorStateInfo
    {
        readonly string _name;

        public AnimatorStateInfo(string name)
        {
            _name = name;
        }

        public bool IsName(string name)
        {
            return _name == name;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static string loadedScene { get; internal set; }

        public static void LoadScene(string sceneName)
        {
            loadedScene = sceneName;
        }
    }
}

namespace UnityEditor
{
    // Stand-in for the UnityEditor namespace, so that the editor scripts' using directive resolves.
    static class EditorStandIn
    {
    }
}
