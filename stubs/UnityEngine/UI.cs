// Stand-in for Unity's UI, EventSystems and SceneManagement namespaces: the members that the
// game's scripts call. A scene load takes effect at the end of the fixed step (Engine.Step).
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class ScrollRect : Behaviour
    {
        public bool inertia = true;
        public Vector2 velocity;
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IPointerUpHandler
    {
        void OnPointerUp(PointerEventData eventData);
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        public static void LoadScene(string sceneName)
        {
            Engine.Pending = sceneName;
        }
    }
}
