// A plain stand-in for the Unity engine's UnityEngine.UI: only the members the scripts call.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour
    {
        public string text { get; set; }
    }

    /// <summary>No renderer: an image is shown or hidden with its GameObject, and draws nothing.</summary>
    public class Image : MonoBehaviour
    {
    }

    public class Button : MonoBehaviour
    {
        public UnityEvent onClick { get; } = new UnityEvent();
    }
}
