// Stand-in of the Unity engine (not Unity's code): the UI components and events that the scripts in src/ and
// the scene loader use. SceneManagement is only named by a using in src/.
using System;
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        readonly List<Action> listeners = new List<Action>();

        public void AddListener(Action call) => listeners.Add(call);

        public void Invoke()
        {
            foreach (Action call in listeners) call();
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public class Graphic : Behaviour
    {
        public Color color = Color.white;
    }

    public class Text : Graphic
    {
        public string text = "";
    }

    public class Image : Graphic
    {
    }

    public class Button : Behaviour
    {
        public UnityEvent onClick = new UnityEvent();
    }

    /// <summary>A slider from 0 to 1; a new value fires onValueChanged, whoever sets it.</summary>
    public class Slider : Behaviour
    {
        float current;
        public UnityEvent onValueChanged = new UnityEvent();

        public float value
        {
            get => current;
            set
            {
                float v = Math.Clamp(value, 0, 1);
                if (v == current) return;
                current = v;
                onValueChanged.Invoke();
            }
        }
    }

    public class InputField : Behaviour
    {
        internal static InputField focused;
        public string text = "";
        public Image image;
        public Graphic placeholder;
        public bool interactable = true;

        /// <summary>Typing goes here from now on.</summary>
        public void ActivateInputField() => focused = this;

        public void DeactivateInputField()
        {
            if (focused == this) focused = null;
        }

        public void Select() => focused = this;
    }
}
