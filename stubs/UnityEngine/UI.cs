// Stands in for the Unity engine's UI: texts, buttons and the event system that clicks the selected one.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        event UnityAction listeners;

        public void AddListener(UnityAction call) => listeners += call;
        public void Invoke() => listeners?.Invoke();
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        string shown = "";

        public string text
        {
            get => shown;
            set
            {
                if (value != shown)
                    Console.WriteLine($"{gameObject.name}: text {value}");
                shown = value;
            }
        }
    }

    public class Button : Component
    {
        public UnityEvent onClick { get; } = new UnityEvent();

        public void Select()
        {
            if (EventSystem.selected != this)
                Console.WriteLine("selected " + gameObject.name);
            EventSystem.selected = this;
        }
    }
}

namespace UnityEngine.EventSystems
{
    public static class EventSystem
    {
        internal static UI.Button selected;

        // Return, Space or KeypadEnter going down clicks the selected button.
        internal static void Submit()
        {
            if (Input.GetKeyDown(KeyCode.Return) || Input.GetKeyDown(KeyCode.Space) || Input.GetKeyDown(KeyCode.KeypadEnter))
                selected?.onClick.Invoke();
        }
    }
}
