/*
 * Holds list layout settings (vertical or not, grid or not, item size) as serialized fields that
 * can be set in the Unity inspector or through plain property accessors.
 */
using UnityEngine;
using MUEngine;
using MUEngine.Implement;

namespace PelvaVio
{
    public class UIListComponent : MonoBehaviour
    {
        [SerializeField]
        private bool mIsVert;
        public bool IsVert
        {
            get { return mIsVert; }
            set
            {
                mIsVert = value;
            }
        }
        [SerializeField]
        private bool mIsGrid;
        public bool IsGrid
        {
            get { return mIsGrid; }
            set
            {
                mIsGrid = value;
            }
        }
        [SerializeField]
        private Vector2 mItemSize;

        public Vector2 ItemSize
        {
            get { return mItemSize; }
            set
            {
                mItemSize = value;
            }
        }
    }
}
