/*
 * Keeps a UI container's child items in step with a wanted count, and parks removed items in a
 * hidden pool object so they can be reused. OnInit must run first: it finds the template object
 * and the pool, and in the first layout it moves a template child out of the container and creates
 * a new pool. AddChild takes a pooled object when one exists and otherwise makes a new one from
 * the template. DisposeChild does the reverse and moves the object into the pool. EnsureSize2 and
 * the public wrappers built on it grow or shrink the list with these two methods, and childList
 * sets the index order the getters use.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CALTATRA;
using MUCore.Asset;

namespace PelvaVio
{
    public class GameUGUIGrid : GameUIComponent
    {
        /// <summary>
        /// Exact object name that marks the template, searched for either as the container's first
        /// child or as a sibling of the container.
        /// </summary>
        private const string TEMPLATE = "Template";
        /// <summary>
        /// Name given to each active child, filled with the list count after the add, so the first
        /// child is named Template_1.
        /// </summary>
        private const string _nameTEMPLATE = "Template_{0}";
        protected GameObject templateObj;
        /// <summary>
        /// Disposed objects waiting for reuse; AddChild takes entries from the front.
        /// </summary>
        private List<GameObject> poolList = new List<GameObject>();
        /// <summary>
        /// Active children in index order; GetChildByIndex, EnsureSize2 and RemoveChild2 all index
        /// into this list.
        /// </summary>
        private List<GameObject> childList = new List<GameObject>();
        private const string POOLOBJECT = "pool";
        /// <summary>
        /// Hidden object, a sibling of the container, that holds pooled children.
        /// </summary>
        private Transform poolTransform;
        private Transform cachedTransform;

        protected Transform ContainerTransform
        {
            get
            {
                return this.cachedTransform;
            }
        }

        /// <summary>
        /// Two layouts are handled: an empty container whose template and pool are already its
        /// siblings, or a container whose first child is the template.
        /// </summary>
        protected override void OnInit()
        {
            base.OnInit();
            this.cachedTransform = this.gameObject.transform;
            string poolName = "pool_" + this.gameObject.name;
            // In the sibling layout an existing pool is reused, and its leftover children are
            // destroyed so old items are not kept.
            if (ContainerTransform.childCount == 0)
            {
                // Scans the siblings for the template and for a pool named "pool_" plus this
                // object's name.
                for (int i = 0; i < ContainerTransform.parent.childCount; i++)
                {
                    Transform transform = ContainerTransform.parent.GetChild(i);
                    if (transform.name == TEMPLATE)
                    {
                        templateObj = transform.gameObject;
                    }
                    else if (transform.name == poolName)
                    {
                        poolTransform = transform;
                    }
                }

                if (poolTransform != null)
                {
                    // Counts down because each destroy removes a child and would shift the later
                    // indices.
                    for (int i = poolTransform.childCount - 1; i >= 0; i--)
                    {
                        Transform tr = poolTransform.GetChild(i);
                        GameObject.DestroyImmediate(tr.gameObject);
                    }
                }
            }
            else
            {
                // Only a first child named Template is taken; it is hidden and moved to the parent
                // so it is not counted as an item.
                Transform transform = ContainerTransform.GetChild(0);
                if (transform != null && transform.name == TEMPLATE)
                {
                    templateObj = transform.gameObject;
                    transform.gameObject.SetActive(false);
                    transform.SetParent(ContainerTransform.parent);
                }
                this.CreatePoolObj(poolName);
            }
        }

        /// <summary>
        /// The pool object is inactive, so anything moved under it stops rendering and updating.
        /// DontDestroyOnLoad keeps it across scene loads.
        /// </summary>
        private void CreatePoolObj(string tempName)
        {
            GameObject go = new GameObject();
            go.name = tempName;
            go.SetActive(false);
            poolTransform = go.transform;
            poolTransform.SetParent(ContainerTransform.parent);
            GameObject.DontDestroyOnLoad(go);
        }

        /// <summary>
        /// The object goes into the pool even when it was not in childList. The component is
        /// returned so RemoveChild2 can cast it. freeLast is not read.
        /// </summary>
        protected GameUIComponent DisposeChild(GameObject child, bool freeLast = false)
        {
            if (childList.Contains(child))
            {
                childList.Remove(child);
            }
            GameUIComponent gameUIComponent = child.ToGameUIComponent();
            gameUIComponent.Dispose();
            gameUIComponent.Visible = false;

            // SetParent keeps world placement by default, which rewrites local scale and position
            // under the new parent, so both are saved here and restored after the move.
            Vector3 localScale = child.transform.localScale;
            Vector3 localPos = child.transform.localPosition;

            child.transform.SetParent(poolTransform);

            child.transform.localScale = localScale;
            child.transform.localPosition = localPos;

            poolList.Add(child);
            return gameUIComponent;
        }

        /// <summary>
        /// Reuses a pooled object when there is one; otherwise builds a new one from templateObj
        /// and activates it.
        /// </summary>
        protected GameObject AddChild()
        {
            GameObject gameObject = null;
            if (poolList.Count > 0)
            {
                // The object is parented back with its local scale and position restored, the same
                // way DisposeChild does it.
                gameObject = poolList[0];

                Vector3 localScale = gameObject.transform.localScale;
                Vector3 localPos = gameObject.transform.localPosition;

                gameObject.transform.SetParent(ContainerTransform);

                gameObject.transform.localScale = localScale;
                gameObject.transform.localPosition = localPos;

                GameUIComponent gameUIComponent = gameObject.ToGameUIComponent();
                gameUIComponent.Visible = true;
                poolList.RemoveAt(0);
            }

            if (gameObject == null)
            {
                gameObject = CALTATRATools.AddChild(ContainerTransform.gameObject, this.templateObj);
                gameObject.SetActive(true);
            }
            return gameObject;
        }

        /// <summary>
        /// New objects from the template get a component of type T through Make&lt;T&gt;, and that
        /// component is stored as the event listener's parameter. Pooled objects keep the component
        /// they already have.
        /// </summary>
        public T AddChild<T>() where T : GameUIComponent, new()
        {
            GameObject child = AddChild();
            T component = child.ToGameUIComponent() as T;

            if (component == null)
            {
                component = this.Make<T>(child);
                EventTriggerListener listener = EventTriggerListener.Get(child);
                listener.parameter = component;
            }

            // The rename runs after the add, so Count is already the child's new position plus
            // one.
            this.childList.Add(component.gameObject);
            component.gameObject.name = string.Format(_nameTEMPLATE, 
                childList.Count);
            return component;
        }

        public T GetChild<T>(int idx) where T : GameUIComponent
        {
            Transform child = GetChildByIndex(idx);
            if (child != null)
            {
                return child.gameObject.ToGameUIComponent<T>();
            }
            return null;
        }

        /// <summary>
        /// Returns null when idx is at or past the end.
        /// </summary>
        protected Transform GetChildByIndex(int idx)
        {
            if (this.childList.Count > idx)
            {
                return this.childList[idx].transform;
            }
            return null;
        }

        /// <summary>
        /// Grows by adding children, or shrinks from the last index downward, since each removal
        /// takes the entry out of childList. Example: 5 children with count 2 removes indices 4, 3,
        /// then 2.
        /// </summary>
        protected void EnsureSize2<T>(int count) where T : GameUIComponent, new()
        {
            int currentCount = this.childList.Count;
            if (currentCount < count)
            {
                int addCount = count - currentCount;
                for (int i = 0; i < addCount; i++)
                {
                    var _ = this.AddChild<T>();
                }
            }
            else
            {
                for (int j = currentCount - 1; j >= count; j--)
                {
                    this.RemoveChild2<T>(j);
                }
            }
        }

        /// <summary>
        /// Returns null when the index is out of range, and also when the disposed component is not
        /// a T, because the result is cast with as.
        /// </summary>
        public T RemoveChild2<T>(int idx) where T : GameUIComponent
        {
            Transform child = GetChildByIndex(idx);
            if (!child)
            {
                return default(T);
            }
            return this.DisposeChild(child.gameObject, false) as T;
        }

        /// <summary>
        /// Moves every active child into the pool.
        /// </summary>
        public void Clear()
        {
            this.EnsureSize2<GameUIComponent>(0);
        }

        public GameUIComponent AddItem()
        {
            return AddChild<GameUIComponent>();
        }

        /// <summary>
        /// The array's order matches childList after resizing.
        /// </summary>
        public GameUIComponent[] LEnsureSize(int count)
        {
            this.EnsureSize2<GameUIComponent>(count);
            GameUIComponent[] children = new GameUIComponent[count];
            for (int i = 0; i < count; i++)
            {
                children[i] = this.GetChild<GameUIComponent>(i);
            }
            return children;
        }
    }
}
