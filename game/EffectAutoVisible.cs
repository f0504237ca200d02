/*
 * Shows the object's direct children only while its mesh renderer is seen by a camera, and
 * deactivates them when it is not. Init collects and hides the children, and Start calls it when
 * none were assigned in the inspector.
 */
using UnityEngine;

[RequireComponent(typeof(MeshRenderer))]
public class EffectAutoVisible : MonoBehaviour
{
	[SerializeField]
	private GameObject[] _children;

	public void Init()
	{
		var _trans = this.transform;
		var childCount = _trans.childCount;
		_children = new GameObject[childCount];
		for (var i = 0; i < childCount; ++i)
		{
			_children[i] = _trans.GetChild(i).gameObject;
			_children[i].SetActive(false);
		}
	}
	
	void Start()
	{
		if (_children.Length == 0)
		{
			Init();
		}
	}

	void OnBecameVisible()
	{
		for (int _n = _children.Length, i = 0; i < _n; ++i)
		{
			if (_children[i]) _children[i].SetActive(true);
		}
	}

	void OnBecameInvisible()
	{
		for (int _n = _children.Length, i = 0; i < _n; ++i)
		{
			if (_children[i]) _children[i].SetActive(false);
		}
	}
}
