// Stand-in for the Unity engine's UI, scene, event and audio-mixer namespaces: only what the
// game's scripts call, and one type in each namespace they name. Not Unity's code.
namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color = Color.white;
        public bool raycastTarget = true;
    }

    public class Image : Graphic { }

    public class Text : Graphic
    {
        public string text = "";
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager { }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour { }
}

namespace UnityEngine.Audio
{
    public class AudioMixer : Object { }
}
