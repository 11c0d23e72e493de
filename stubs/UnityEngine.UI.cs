// Stand-in for Unity's UI components: only the members that src/ and the example call. Nothing is drawn.
using System;
using System.Collections.Generic;
using System.Threading;
using UnityEngine.SceneManagement;

namespace UnityEngine.UI
{
    public class Button : Component
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        /// <summary>
        /// A copy gets click listeners of its own.
        /// </summary>
        internal override Component Copy()
        {
            var copy = (Button) base.Copy();
            copy.onClick = new ButtonClickedEvent();
            return copy;
        }

        public class ButtonClickedEvent
        {
            readonly List<Action> listeners = new List<Action>();

            public void AddListener(Action call)
            {
                listeners.Add(call);
            }

            public void RemoveAllListeners()
            {
                listeners.Clear();
            }

            public void Invoke()
            {
                foreach (var call in listeners.ToArray())
                {
                    call();
                }
            }
        }
    }

    public class Image : Component
    {
        public Color color;
    }

    public class Text : Component
    {
        string value;

        /// <summary>
        /// Like Unity's, throws when set outside the main thread.
        /// </summary>
        public string text
        {
            get { return value; }
            set
            {
                if (Thread.CurrentThread != SceneManager.main)
                {
                    throw new Exception("text can only be set from the main thread");
                }
                this.value = value;
            }
        }

        public int fontSize;
        public Color color;
    }

    public class LayoutElement : Component
    {
        public float minWidth;
        public float flexibleWidth;
    }

    public class HorizontalLayoutGroup : Component
    {
        public float spacing;
    }
}
