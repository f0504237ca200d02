/*
 * Wraps one reusable list row that can be pointed at different ItemData entries. Init must run
 * first to capture the row's transform and owning list. Bind marks the data active, shows the row
 * and fires the bind callbacks. Unbind fires _Unbind, clears the link and parks the row at y =
 * 1000. The LMake methods hand component creation to the owning list.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace PelvaVio
{
	public class ICommonListItemUI
	{
		public string name;
		public int typeid;
		public UnityAction<int, int> _Bind;
		public UnityAction<int, int> _Unbind;
		public UnityAction<ItemData> _BindAll;
	}

	public class ItemUI : ICommonListItemUI, IComponentMaker
	{
		public ItemData cid;
		private RectTransform curtrans;
		private GameObject curgo;
		GameCommonList parent;

		public ItemUI()
		{

		}

		public virtual void Init(Transform _root, GameCommonList parent)
		{
			curgo = _root.gameObject;
			curtrans = _root as RectTransform;
			name = curtrans.name;
			cid = null;
			this.parent = parent;
		}

		public void Bind(ItemData cid)
		{
			// Releases the earlier entry first, so only the newest binding stays marked active.
			if (this.cid != null)
			{
				this.cid.active = false;
			}
			this.cid = cid;
			cid.active = true;
			if (!curgo.activeSelf)
			{
				curgo.SetActive(true);
			}
			if (_Bind != null)
			{
				_Bind(cid.itemid, cid.typedid);
			}
			if (_BindAll != null)
			{
				_BindAll(cid);
			}
		}

		public void Unbind()
		{
			// Needs a prior Bind, since cid is read here without a null check.
			if (_Unbind != null)
			{
				_Unbind(cid.itemid, cid.typedid);
			}
			cid.active = false;
			cid = null;

            //clear curgo position
            Vector2 curitempos = curgo.GetComponent<RectTransform>().anchoredPosition;
            curitempos.y = 1000;
            curgo.GetComponent<RectTransform>().anchoredPosition = curitempos;
        }

		public void SetAnchoredPosition(Vector2 pos)
		{
			curtrans.anchoredPosition = pos;
		}

		public GameUIComponent LMake(string type, string path)
		{
			return parent.LMake(type, path);
		}

		public T LMake<T>(string path) where T : GameUIComponent
		{
			return parent.LMake<T>(path);
		}

		public GameUIComponent LMakeLuaComponent(string path)
		{
			return parent.LMakeLuaComponent(path);
		}
	}
}
