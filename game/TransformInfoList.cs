/*
 * Serializable wrapper around a list of TransformInfo entries, with a read cursor and fields that
 * track loading state.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class TransformInfoList
{
    public List<TransformInfo> List
    {
        get
        {
            return mList;
        }
        set
        {
            mList = value;
        }
    }
    /// <summary>
    /// Private and not marked SerializeField, so Unity does not save it and it starts at 0 after
    /// loading.
    /// </summary>
    int mCurrent = 0;
    public int Current
    {
        get
        {
            return mCurrent;
        }
        set
        {
            mCurrent = value;
        }
    }
    /// <summary>
    /// Passes straight to List indexing, so an index outside the list throws.
    /// </summary>
    public TransformInfo this[int index]
    {
        get
        {
            return mList[index];
        }
    }
    public void Add(TransformInfo value)
    {
        mList.Add(value);
    }

    [UnityEngine.HideInInspector, SerializeField]
    List<TransformInfo> mList = new List<TransformInfo>();
    public bool hasLowModle = false;
    public int LoadIndex = 0;
    public bool isChecked = false;
}
