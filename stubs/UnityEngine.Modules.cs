// Stand-in for Unity's UI, SceneManagement and EventSystems modules: the UI Button with its image and onClick,
// scene loading by name or build index (done at the next frame), and the EventSystems namespace the scripts
// import but do not use.
using System;
using System.Collections.Generic;
using StandIn;

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite { get; set; }
    }

    public class Button : Behaviour
    {
        public class ButtonClickedEvent
        {
            readonly List<Action> listeners = new List<Action>();
            public void AddListener(Action call) => listeners.Add(call);
            public void Invoke() { foreach (var l in listeners) l(); }
        }

        Image _image;
        public Image image => _image ??= new Image { gameObject = gameObject };
        public ButtonClickedEvent onClick { get; } = new ButtonClickedEvent();
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        public static void LoadScene(string sceneName) => Engine.RequestLoad(sceneName);
        public static void LoadScene(int sceneBuildIndex) => Engine.RequestLoad(sceneBuildIndex);
        public static Scene GetActiveScene() => new Scene { name = Engine.SceneName(Engine.ActiveScene), buildIndex = Engine.ActiveScene };
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>Only here so that the scripts' import of this namespace resolves.</summary>
    public class EventSystem { }
}
