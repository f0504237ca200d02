/*
 * Keeps a queue of reusable UI items for each template of a grid view. Init collects the children
 * of the template root and sizes every queue from the container area divided by the smallest
 * template area. Allocitem takes an item from the template's queue or clones the template, naming
 * the clone "<template>_<id>". FreeItem reads the template back from that name and parks the item
 * under the recycle parent. It then queues the item, or destroys it when the queue is full.
 * Optional callbacks report created and destroyed items, and Release destroys whatever is still
 * queued.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

using CALTATRA;

namespace PelvaVio {
    /// <summary>
    /// 组成GameGridView的item模板管理池
    /// </summary>
    internal class GameGridRawItemPool {
        // 模板item prefab引用
        private GameObject[] mTplList = null; // 模板列表
        // 存放模板Item的节点
		private Transform mTplRoot = null;
        // 模板对应的回收池大小(不同的模板类型下标相同)
        private int mPoolSize = 20;
        // 存放预先分配item的地方
        private Transform mRecycleParent = null;

		// 模板类型 对应 对象缓冲池
		private Dictionary<string, ObjectCache<GameUIComponent>> mRawItemRecyclePool =
			new Dictionary<string, ObjectCache<GameUIComponent>> ();
		/// <summary>
		/// Shared by all templates and only ever incremented, so every name this pool gives
		/// ("&lt;template&gt;_&lt;n&gt;", with n counting from 1) is distinct.
		/// </summary>
		private int mItemIDSeed = 0;

		/// <summary>
		/// Called only for freshly cloned items, not for ones taken back from a queue; the destroy
		/// callback gets the item name and runs only when FreeItem finds the queue full.
		/// </summary>
		private System.Action<GameUIComponent> mOnCreateRawItemFunc;
		private System.Action<string> mOnDestroyRawItemFunc;

		public GameGridRawItemPool( Transform recycle_parent , Transform tpl_root){
			mRecycleParent = recycle_parent;
			mTplRoot = tpl_root;
		}
		/// <summary>
		/// Must run before Allocitem or FindTemplate, which read the template list built here;
		/// queues created before this call keep the default size 20.
		/// </summary>
		public void Init(Transform container_trans){
			BuildTemplate (container_trans);
		}
		public void SetOnCreateRawItemFunc(System.Action<GameUIComponent> oncreate_func){
			mOnCreateRawItemFunc = oncreate_func;
		}
		public void SetOnDestroyRawItemFunc(System.Action<string> ondestroy_func){
			mOnDestroyRawItemFunc = ondestroy_func;
		}
		public void Release() {
			// Drains each queue and destroys every item in it; items currently handed out are not
			// touched, and the emptied queues stay registered.
			foreach ( KeyValuePair<string, ObjectCache<GameUIComponent>> kvp  in mRawItemRecyclePool) {
				do  {
					GameUIComponent comp = kvp.Value.GetFromPool ();
					if (comp == null)
						break;
					ReleaseUI (comp);
				} while(true);
			}
		}

		/// <summary>
		/// 回收GameGridView返回的item
		/// </summary>
		/// <param name="ui">已经存在的Item</param>
		public void FreeItem(GameUIComponent ui) {
			// Items must be named with a '_', as Allocitem names them; the template name is the
			// text before the first '_'.
			int pos = ui.Name.IndexOf('_');
			string tpl_name = ui.Name.Substring(0,pos);

			// The lookup creates a queue if this template has none yet, so an item can be freed
			// even if its queue was never used.
			ObjectCache<GameUIComponent> rc_pool = FetchPool( tpl_name);

			// 放置到回收节点上
			ui.gameObject.transform.SetParent( mRecycleParent,false);
			// 池中的对象已满，直接销毁，不再进池
			if (rc_pool.IsFull)
			{ 
				if (mOnDestroyRawItemFunc != null) {
					mOnDestroyRawItemFunc (ui.Name);
				}
				ReleaseUI (ui);
			}
			else
				rc_pool.AddToPool (ui);
		}

		/// <summary>
		/// 根据模板的tplname分配一样的item
		/// </summary>
		/// <returns>The item.</returns>
		/// <param name="tplName">Tpl name.</param>
		public GameUIComponent Allocitem( string tplName , Transform parent){
			ObjectCache<GameUIComponent> rc_pool = FetchPool( tplName);
			GameUIComponent obj = null;
			// A new item is cloned only when the queue is empty; an unknown template name returns
			// null.
			if ( rc_pool.IsEmpty) { // 池中没有对象了
				obj = new GameUIComponent();
				GameObject original = FindTemplate( tplName);
				if (original == null) {
					return null;
				}
				GameObject child = null;
				if (parent != null) {
					child = CALTATRATools.AddChild (parent.gameObject, original);
				} else {
					child = CALTATRATools.AddChild (mRecycleParent.gameObject, original);
				}

				// Example: if this is the third item created across all templates and it comes
				// from "Cell", it is named "Cell_3".
				child.name = tplName + "_" +  NextID ();
				obj.Init (child);
				if (mOnCreateRawItemFunc != null) {
					mOnCreateRawItemFunc (obj);
				}
			} else {
				// A reused item is only reparented, with worldPositionStays false so its local
				// layout is kept; no create callback runs.
				obj = rc_pool.GetFromPool ();
				if (parent != null) {
					obj.gameObject.transform.SetParent (parent,false);
				} else {
					obj.gameObject.transform.SetParent (mRecycleParent,false);
				}

			}
			return obj;
		}
		/// <summary>
		/// Determines is pool empty the specified tplname.
		/// </summary>
		/// <returns><c>true</c> if is pool empty the specified tplname; otherwise, <c>false</c>.</returns>
		/// <param name="tplname">Tplname.</param>
		public bool IsPoolEmpty(string tplname){
			ObjectCache<GameUIComponent> rc_pool = FetchPool (tplname);
			return rc_pool.IsEmpty;
		}

	
		public GameObject FindTemplate( string tplname)
		{
			for (int i = 0; i < mTplList.Length; ++i)
			{

				GameObject g = mTplList [i];
				if(g.name == tplname)
				{
					return g;
				}
			}
			return null;
		}

		private void ReleaseUI( GameUIComponent ui)
		{
			GameObject go = ui.gameObject;
			ui.Dispose();
			if( go != null )
				UnityEngine.GameObject.Destroy(go); // 删除物体
		}

		private void BuildTemplate( Transform container_trans) {
			int min_idx = -1;
			// Only a template whose area is below 99999 can become the smallest, so if every
			// template is that large, or there are none, min_idx stays -1 and the size stays 20.
			float min_area = 99999f;
			List<GameObject> tpl_list = new List<GameObject> ();

			// 从模板根节点下获取模板节点，并根据最小的模板计算缓冲池的大小
			for (int i = 0; i < mTplRoot.childCount; i++) {
				Transform trans = mTplRoot.GetChild (i);
				RectTransform rect = trans.GetComponent<RectTransform> ();
				Vector2 	  size = rect.rect.size;
				float   area = size.x * size.y;

				if(min_area > area){ 
					min_area = area;
					min_idx = i;
				}
				tpl_list.Add (trans.gameObject);
			}

			if (min_idx < 0) {
				mPoolSize = 20;
			} else {
				RectTransform rect = container_trans.GetComponent<RectTransform>();
				Vector2 size = rect.rect.size;
				float container_area = size.x * size.y;
				// Example: an 800x600 container and a smallest template of 100x100 give 480000 * 2
				// / 10000 = 96 items per queue; any result under 20 is raised to 20.
				mPoolSize = (int)(container_area * 2f / min_area);
				mPoolSize = mPoolSize < 20?20:mPoolSize;
			}
			mTplList = tpl_list.ToArray ();
		}

		private ObjectCache<GameUIComponent> FetchPool(string tplName) {
			ObjectCache<GameUIComponent> rc_pool = null;
			if (!mRawItemRecyclePool.ContainsKey (tplName)) {
				// Each queue takes the value of mPoolSize at the moment it is first requested.
				rc_pool = new ObjectCache<GameUIComponent>(mPoolSize);
				mRawItemRecyclePool [tplName] = rc_pool;
			} else {
				rc_pool = mRawItemRecyclePool [tplName];
			}
			return rc_pool;
		}

		private int NextID() {
			return ++mItemIDSeed;
		}
    }

	/// <summary>
	/// 对象缓冲池，用于存放内存对象，提高分配速度
	/// </summary>
	/// <typeparam name="T">The 1st type parameter.</typeparam>
	internal class ObjectCache<T>
	{
		private int mMaxSize = 0;
		private Queue<T> mCache = new Queue<T>();

		public ObjectCache(int max_size) {
			mMaxSize = max_size;
		}


		public bool IsEmpty {
			get {
				return mCache.Count == 0;
			}
		}

		public bool IsFull{
			get{
				return mCache.Count >= mMaxSize;
			}
		}

		public bool AddToPool(T obj) {
			// Returns false without queuing when full; GetFromPool returns default (null for
			// classes) when empty, which is what ends the loop in Release.
			if (IsFull)
				return false;
			mCache.Enqueue (obj);
			return true;
		}

		public T GetFromPool() {
			if (mCache.Count == 0)
				return default(T);
			return mCache.Dequeue ();
		}
	}

	/// <summary>
	/// 逻辑数据对象，继承于这个就ok
	/// </summary>
	internal class ListLogicItem {
		public int ID;
		public string Tpl;
	}

}
