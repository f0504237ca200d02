/*
 * Story event that shows text with a color and optional shadow and outline colors, with a method
 * that refreshes the text in the editor.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    public interface ITextEvent : IEvent
    {
        string Text { get; set; }
        Color TextColor { get; set; }

        bool EnableShadow { get; set; }
        Color ShadowColor { get; set; }

        bool EnableOutline { get; set; }
        Color OutlineColor { get; set; }

        void EditorUpdateText();
    }
}
