/*
 * Each method checks for the tree component and forwards the call unchanged. Nothing is cached or
 * converted. The reference is fetched only in OnInit, so calls made before that find it null.
 */
using UnityEngine.UI;
using UnityEngine;
using CALTATRA;

namespace PelvaVio
{
    /// <summary>
    /// Thin wrapper over a CALTATRA.Tree on the same object. When none is found, every call does
    /// nothing and AddRoot returns null.
    /// </summary>
    public class GameTree : GameUIComponent
    {
        protected CALTATRA.Tree mTree;

        protected override void OnInit()
        {
            base.OnInit();
            // Looked up once; a Tree added to the object later is not picked up.
            mTree = GetComponent<CALTATRA.Tree>();
        }

        /// <summary>
        /// The returned TreeItem is the same type that RemoveChild and MoveToItem take.
        /// </summary>
        public TreeItem AddRoot(int templateId, string title)
        {
            if (mTree != null)
            {
                return mTree.AddRoot(templateId, title);
            }
            return null;
        }

        public void Clear()
        {
            if (mTree != null)
            {
                mTree.Clear();
            }
        }

        public void RemoveChild(TreeItem item)
        {
            if (mTree != null)
            {
                mTree.RemoveChild(item);
            }
        }

        public void Refresh()
        {
            if (mTree != null)
            {
                mTree.Refresh();
            }
        }

        public void SetExpand(bool isExpand)
        {
            if (mTree != null)
            {
                mTree.SetExpand(isExpand);
            }
        }
        public void SetHorizontalItemSpace(int space)
        {
            if (mTree != null)
            {
                mTree.SetHorizontalItemSpace(space);
            }
        }
        public void ClearCheckState()
        {
            if (mTree != null)
            {
                mTree.ClearCheckState();
            }
        }

        public void MoveToItem(TreeItem item)
        {
            if (mTree != null)
            {
                mTree.MoveToItem(item);
            }
        }

        public override void Dispose()
        {
            // Base disposal runs first, then the tree component is disposed.
            base.Dispose();
            if (mTree != null)
            {
                mTree.Dispose();
            }
        }
    }

}
