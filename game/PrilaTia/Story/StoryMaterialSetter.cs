/*
 * Component on a renderer that swaps its shared material between an assigned story material and
 * the material it had when enabled. The story effect manager finds all instances through a scene
 * search, and each instance carries an ID.
 */
using UnityEngine;

namespace PrilaTia.Story
{
    public class StoryMaterialSetter : MonoBehaviour
    {
        [SerializeField]
        int _id = 1;
        public int ID
        {
            get { return _id; }
        }
        [SerializeField]
        Material _storyMaterial;
        public Material StoryMaterial
        {
            get { return _storyMaterial; }
        }

        Material originMaterial;
        Renderer _theRenderer;
        Renderer TheRenderer
        {
            get
            {
                if (_theRenderer == null)
                {
                    _theRenderer = this.gameObject.GetComponent<Renderer>();
                }
                return _theRenderer;
            }
        }

        void OnEnable()
        {
            if (TheRenderer != null)
            {
                // The original material is captured on each enable. If the component is re-enabled
                // while the story material is in place, that material becomes the one restored
                // later.
                originMaterial = TheRenderer.sharedMaterial;
            }
        }

        public void ChangeToStoryMaterial()
        {
            if (TheRenderer != null)
            {
                // Assigning sharedMaterial changes this renderer's material assignment without
                // creating a per-renderer copy.
                TheRenderer.sharedMaterial = StoryMaterial;
            }
        }

        public void RevertToOriginMaterial()
        {
            if (TheRenderer != null)
            {
                TheRenderer.sharedMaterial = originMaterial;
            }
        }
    }
}
