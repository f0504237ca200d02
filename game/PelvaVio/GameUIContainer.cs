/*
 * Lays out items in pages inside a scroll view and recycles them instead of destroying them.
 * OnInit takes the "Template" (element) and "PageList" (page) children as prototypes and gives
 * each its own hidden pool root. Each added element goes under the first child of the last page,
 * and a new page is opened once that page holds MaxCount elements. Removing an element decrements
 * its page's count, and the page is pooled as well when the count reaches zero. Pooled objects are
 * reused before new clones are made. Scroll requests are passed to a ScrollPage and a
 * ScrollViewArrow on the parent, when those exist.
 */
using UnityEngine;

using System.Collections.Generic;

using CALTATRA;

namespace PelvaVio 
{
	public class GameUIContainer : GameUIComponent
	{
		/// <summary>
		/// Per-object bookkeeping kept in mGridData: the pool root and pooled list the object
		/// returns to, the live list it belongs to, and, for a page, the number of elements it
		/// holds.
		/// </summary>
		private class EleGridInfo
		{
			public Transform pool;
			public List<GameObject> poolList;
			public List<GameObject> childList;
			public int cnt;
		} 

		protected GameObject templateObj1;
		protected GameObject templateObj2;

		const string TEMPLATE = "Template";
		const string POOLOBJECT1 = "pool_Template";

		const string TEMPLATE2 = "PageList";
		const string POOLOBJECT2 = "pool_PageList";

		public int MaxCount {get;set;}

		private	Transform poolTransform1;
		private	Transform poolTransform2;

		List<GameObject> poolListEle1 = new List<GameObject>();
		List<GameObject> elementList1 = new List<GameObject>();


		List<GameObject> poolList2 = new List<GameObject>();
		List<GameObject> childPageList2 =  new List<GameObject>();

		Transform cachedTransform;
		ScrollPage scrollPage;
		ScrollViewArrow scrollArrow;
		/// <summary>
		/// Children named "Template" and "PageList" are hidden and moved to the parent, and each
		/// gets an inactive pool root beside it that is kept across scene loads; MaxCount is reset
		/// to 8 here.
		/// </summary>
		protected override void OnInit()
		{
			base.OnInit ();
			MaxCount = 8;
			cachedTransform = gameObject.transform;
			// With no children the method stops before the templates or the scroll components are
			// found, so the scroll methods below do nothing.
			if(cachedTransform.childCount == 0)
				return;
			
			for(int i = 0; i < cachedTransform.childCount; i++)
			{
				Transform child = cachedTransform.GetChild(i);
				if(templateObj1 == null && child.name == TEMPLATE)
				{
					templateObj1 = child.gameObject;
				}
				if(templateObj2 == null && child.name == TEMPLATE2)
				{
					templateObj2 = child.gameObject;
				}
			}

			if (templateObj1 != null)
			{
				templateObj1.SetActive (false);
				templateObj1.transform.SetParent (cachedTransform.parent);

				GameObject poolRoot = new GameObject ();
				poolRoot.name = POOLOBJECT1;

				poolRoot.SetActive (false);
				poolTransform1 = poolRoot.transform;
				poolTransform1.SetParent (cachedTransform.parent);
				GameObject.DontDestroyOnLoad (poolRoot);
			}

			if (templateObj2 != null)
			{
				templateObj2.gameObject.SetActive (false);
				templateObj2.transform.SetParent (cachedTransform.parent);

				GameObject poolRoot = new GameObject ();
				poolRoot.name = POOLOBJECT2;

				poolRoot.SetActive (false);
				poolTransform2 = poolRoot.transform;
				poolTransform2.SetParent (cachedTransform.parent);
				GameObject.DontDestroyOnLoad (poolRoot);
			}

			// ScrollPage and ScrollViewArrow are looked up on the parent, not on this object;
			// either may be absent, which the public scroll methods check for.
			scrollPage = gameObject.transform.parent.GetComponent<ScrollPage> ();
			scrollArrow = gameObject.transform.parent.GetComponent<ScrollViewArrow> ();
		}

		public void ResetScrollArrow()
		{
			if (scrollArrow != null) {
				scrollArrow.CheckStartArrow ();
			}
		}

		public void SetTargetPageIndex(int i)
		{
			if (scrollPage != null) {
				scrollPage.SetTargetPageIndex (i);
			}
		}

		public void SetTargetValue(float i)
		{
			if (scrollPage != null) {
				scrollPage.SetTarget (i);
			}
		}

		public void SetTargetElementIdx(GameUIComponent ui)
		{
			int idx = elementList1.IndexOf (ui.gameObject);
			// "Not found" (-1) leaves the page unchanged. With MaxCount 8, indices 8 to 15 give
			// page 1.
			if (idx >= 0) {
				idx = idx / MaxCount ;
				if (scrollPage != null) {
					scrollPage.SetTarget (idx);
				}
			}
		}
		/// <summary>
		/// type 1 is an element and type 2 a page; the object leaves its live list, is disposed and
		/// hidden, then parked under its pool root with its local scale and position restored.
		/// </summary>
		protected GameUIComponent DisposeChild(GameObject child , int type ){
			GameUIComponent comp = child.ToGameUIComponent ();
			EleGridInfo info = comp.mGridData as EleGridInfo;
			if (info.childList.Contains (child)) {
				info.childList.Remove (child);
			}
			comp.Dispose ();
			comp.Visible = false;

			if (type == 1) {
				// An element sits under the first child of its page, so parent.parent is the page;
				// when the page's count drops to zero, the page is pooled too through a type 2
				// call.
				GameUIComponent pgComp = child.transform.parent.parent.gameObject.ToGameUIComponent ();
				EleGridInfo pgInfo = pgComp.mGridData as EleGridInfo;
				pgInfo.cnt--;
				if (pgInfo.cnt <= 0) {
					this.DisposeChild (pgComp.gameObject, 2);
				}
			}

			Vector3 localScale = child.transform.localScale;
			Vector3 localPosition = child.transform.localPosition;
			child.transform.SetParent (info.pool);
			info.poolList.Add (child);
			child.transform.localScale = localScale;
			child.transform.localPosition = localPosition;
			return comp;
		}
		/// <summary>
		/// Reuses the last page while it holds fewer than MaxCount elements, and otherwise adds a
		/// new page; the count is raised here, before the element is attached. Example: with
		/// MaxCount 8, the ninth element opens a second page.
		/// </summary>
		private Transform GetEnterTransform()
		{
			GameUIComponent comp = null;
			if (childPageList2.Count == 0) {
				comp = this.AddChild<GameUIComponent> (2);
			} else {
				GameObject last = childPageList2 [childPageList2.Count - 1];
				comp = last.ToGameUIComponent ();
				EleGridInfo info = comp.mGridData as EleGridInfo;
				if (info.cnt >= MaxCount) {
					comp = this.AddChild<GameUIComponent> (2);
				}
			}
			EleGridInfo info2 = comp.mGridData as EleGridInfo;
			info2.cnt = info2.cnt + 1;
			return comp.gameObject.transform.GetChild (0);
		}
		private GameObject AddTemplate()
		{
			GameObject child = null;
			// Takes the oldest pooled element first, resets its count and makes it visible again.
			if (poolListEle1.Count > 0) {
				child = poolListEle1 [0];
				GameUIComponent comp = child.ToGameUIComponent ();
				comp.Visible = true;
				EleGridInfo info = comp.mGridData as EleGridInfo;
				info.cnt = 0;
				poolListEle1.RemoveAt (0);
			}
			if(child == null) {
				child = CALTATRATools.AddChild(cachedTransform.gameObject, templateObj1);
				child.SetActive(true);
			}

			// Local scale and position are saved and restored around SetParent, so the reparenting
			// leaves them unchanged.
			Vector3 localScale = child.transform.localScale;
			Vector3 localPosition = child.transform.localPosition;
			child.transform.SetParent (GetEnterTransform ());
			child.transform.localScale = localScale;
			child.transform.localPosition = localPosition;
			return child;
		}
		private GameObject AddEle()
		{
			GameObject child = null;
			if (poolList2.Count > 0) {
				child = poolList2 [0];
				GameUIComponent comp = child.ToGameUIComponent ();
				comp.Visible = true;
				EleGridInfo info = comp.mGridData as EleGridInfo;
				info.cnt = 0;
				poolList2.RemoveAt (0);
			}
			if(child == null) {
				child = CALTATRATools.AddChild(cachedTransform.gameObject, templateObj2);
				child.SetActive(true);
			}
			Vector3 localScale = child.transform.localScale;
			Vector3 localPosition = child.transform.localPosition;
			// Pages go straight under this object, while elements go under a page.
			child.transform.SetParent (cachedTransform);
			child.transform.localScale = localScale;
			child.transform.localPosition = localPosition;
			return child;
		}
		private T AddChild<T>(int type) where T : GameUIComponent, new()
		{
			GameObject child = null;
			if (type == 1) {
				child = AddTemplate();
			} else {
				child = AddEle ();
			}
			// A component is made and bound to the click listener only the first time; the
			// EleGridInfo is also kept across reuse, so a pooled object keeps its pool and lists.
			T component = child.ToGameUIComponent<T> ();
			if (component == null) {
				component = this.Make<T> (child) as T;
				EventTriggerListener listener = EventTriggerListener.Get (child);
				listener.parameter = component;
			}
			GameUIComponent mcomp = component as GameUIComponent;
			if (mcomp.mGridData == null) {
				EleGridInfo info = new EleGridInfo ();
				mcomp.mGridData = info;
				info.pool = type == 1 ? poolTransform1 : poolTransform2;
				info.poolList = type == 1 ? poolListEle1 : poolList2;
				info.childList = type == 1 ? elementList1 : childPageList2;
			}

			(mcomp.mGridData as EleGridInfo).childList.Add (component.gameObject);
			return component;
		}
		private T GetChild<T>(int idx) where T : GameUIComponent
		{
			Transform child = GetChildByIndex(idx);
			if (child != null)
				return child.gameObject.ToGameUIComponent<T> ();
			return null;
		}

		/// <summary>
		/// Indexes only elements, not pages, in the order they were added.
		/// </summary>
		private Transform GetChildByIndex(int idx)
		{
			if(elementList1.Count > idx)
			{
				return elementList1[idx].transform;
			}
			
			return null;
		}

		private void EnsureSize2(int count)
		{
			int currentCount = elementList1.Count;
			// add items which are not enough
			if (currentCount < count)
			{
				int addCount = count - currentCount;
				for (int i = 0; i < addCount; ++i)
				{
					AddChild<GameUIComponent> (1);
				}
			}
			// remove items which are too many
			else
			{
				// Removes from the end downward, so the indices still to visit stay valid as each
				// removal shrinks the list.
				for (int i = currentCount -1 ; i >= count; --i)
				{
					RemoveChild2<GameUIComponent> (i,1);
				}
			}
		}

		private T RemoveChild2<T>(int idx, int type) where T : GameUIComponent
		{
			Transform child = this.GetChildByIndex(idx);
			if(!child) return null;
			return this.DisposeChild (child.gameObject, type) as T;
		}
		/// <summary>
		/// Pools every element, and with them every page that is left empty.
		/// </summary>
		public  void Clear(){
			EnsureSize2 (0);
		}
		public GameUIComponent AddItem()
		{
			return AddChild<GameUIComponent> (1);
		}
		/// <summary>
		/// Grows or shrinks the elements to exactly count and returns them in order; new elements
		/// fill the last page before new pages are opened.
		/// </summary>
		public GameUIComponent[] LEnsureSize(int count)
		{
			GameUIComponent[] comps = new GameUIComponent[count];

			EnsureSize2 (count);
			for (int i = 0; i < count; i++) {
				comps [i] = GetChild<GameUIComponent> (i);
			}
			return comps;
		}
	}
}
