using UnityEngine;

namespace PrilaTia.Story
{
    /// <summary>
    /// Marks a scene object that story events may show or hide (FShowSceneObjectEvent,
    /// FHideSceneObjectEvent); an event acts on the markers with its tag.
    /// </summary>
    public class StorySceneObjectMarker : MonoBehaviour
    {
        public string StoryTag = "Default";
    }
}
