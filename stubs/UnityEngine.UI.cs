// Stand-in for Unity's UI module (UnityEngine.UI): a Text's string and a Slider's value, with no drawing.
using System;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    /// <summary>The value is always kept within minValue..maxValue.</summary>
    public class Slider : Component
    {
        public float minValue, maxValue = 1f;
        float current;

        public float value
        {
            get => current;
            set => current = Math.Clamp(value, minValue, maxValue);
        }
    }
}
