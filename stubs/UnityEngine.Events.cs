// A plain stand-in for the Unity engine's UnityEngine.Events: only the members the scripts call.
namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        UnityAction listeners;

        public void AddListener(UnityAction call) { listeners += call; }

        public void RemoveAllListeners() { listeners = null; }

        /// <summary>Calls every listener, as a click on the button that holds the event does.</summary>
        public void Invoke() { listeners?.Invoke(); }
    }
}
