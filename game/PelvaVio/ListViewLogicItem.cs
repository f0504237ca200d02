using UnityEngine;

namespace PelvaVio
{
    /// <summary>
    /// One entry of a list view as the layout sees it: the place the layout gave it (Position, from
    /// the content's top-left corner) and the view that shows it while it is visible.
    /// </summary>
    class ListViewLogicItem
    {
        public RectTransform View;
        public Vector2 Position;

        /// <summary>True once the entry has left the list; its view is no longer moved.</summary>
        public bool IsReleased;

        /// <summary>Puts the view where the layout placed the entry.</summary>
        public void UpdatePosition()
        {
            if (View != null)
                View.anchoredPosition = Position;
        }

        public void SetVisible(bool visible)
        {
            if (View == null)
                return;
            if (visible)
                UpdatePosition();
            View.gameObject.SetActive(visible);
        }
    }
}
