// Stand-in for Unity's UI, events and scene management (not Unity): no layout or event system; the host clicks a button by invoking its onClick.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);

        public void Invoke()
        {
            foreach (var call in listeners.ToArray())
                call();
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }

    public class Image : Component
    {
        public Color color = new Color(1, 1, 1);
        public float fillAmount = 1;
    }

    public class Button : Component
    {
        public readonly Events.UnityEvent onClick = new Events.UnityEvent();
    }
}

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single,
        Additive
    }

    public struct Scene
    {
        public string name { get; internal set; }

        /// <summary>
        /// Scenes compare by name in this stub, where Unity compares scene handles.
        /// </summary>
        public static bool operator ==(Scene a, Scene b) => a.name == b.name;
        public static bool operator !=(Scene a, Scene b) => !(a == b);
    }

    public static class SceneManager
    {
        // where the host lays out a scene's objects
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static void LoadScene(string sceneName) => LoadScene(sceneName, LoadSceneMode.Single);

        // takes effect at the end of the frame
        public static void LoadScene(string sceneName, LoadSceneMode mode) => Engine.loads.Add((sceneName, mode));

        public static Scene GetActiveScene() => new Scene { name = Engine.activeScene };

        // a loaded scene of that name, else an invalid one
        public static Scene GetSceneByName(string name) => Engine.loaded.Contains(name) ? new Scene { name = name } : default;

        internal static void RaiseLoaded(string name, LoadSceneMode mode) => sceneLoaded?.Invoke(new Scene { name = name }, mode);

        internal static void Reset() => sceneLoaded = null;
    }
}
