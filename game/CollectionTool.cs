/*
 * Provides a small array-backed set that keeps insertion order and rejects duplicates, plus two
 * container shells. Set stores items in a doubling array with a separate count, so only the first
 * Count slots are live. Lookups, duplicate checks and removals are linear scans that compare with
 * Equals. Triad's constructor only allocates three empty sets and two 1024-entry arrays, and
 * BinaryTree has an empty constructor.
 */
using System;
using UnityEngine;

#region 三元集合&四元集合
//三元集合  不允许有重复
internal class Triad<Key1, Key2, Value>
{
    Set<Key1> _key1;                //一级指针
    Set<Key2> _key2;                //二级指针
    Set<Value> _value;              //三级指针
    Bit[] _map1;                    //一预索引
    Bit[] _map2;                    //二预索引

    public Triad()
    {
        _key1 = new Set<Key1>();
        _key2 = new Set<Key2>();
        _value = new Set<Value>();
        _map1 = new Bit[1024];
        _map2 = new Bit[1024];
    }
}

[System.Serializable]
internal class Set<T>
{
    /// <summary>
    /// Returns a fresh copy holding only the live items, so changing the result leaves the set
    /// untouched.
    /// </summary>
    public T[] Data
    {
        get
        {
            T[] data = new T[_count];
            for (int i = 0; i < _count; ++i)
            {
                data[i] = _data[i];
            }
            return data;
        }
    }
    public int Count
    {
        get
        {
            return _count;
        }
    }
    public Set()
    {
        _data = new T[64];
        _count = 0;
    }
    T[] _data;
    int _count;

    //添加新的元素
    public int Add(T value)
    {
        int len = _data.Length;
        for (int i = 0; i < _count; ++i)
        {
            if (_data[i].Equals(value))          //不能重复
            {
                return i;
            }
        }
        //扩容
        if (len <= _count)
        {
            T[] grown = new T[_data.Length * 2];
            for (int i = 0; i < _count; ++i)
            {
                grown[i] = _data[i];
            }
            _data = grown;
        }
        _data[_count] = value;
        ++_count;
        return _count - 1;
    }

    //交换 i j 位置上的值
    public void ExChange(int i, int j)
    {
        T v = _data[i];
        _data[i] = _data[j];
        _data[j] = v;
    }
    /// <summary>
    /// Out-of-range reads give default(T) and out-of-range writes are ignored instead of throwing.
    /// </summary>
    public T this[int n]
    {
        get
        {
            if (n >= _count)
            {
                return default(T);
            }
            return _data[n];
        }
        set
        {
            if (n < _count)
            {
                _data[n] = value;
            }
        }
    }

    /// <summary>
    /// Returns the backing array itself, whose length is the capacity, so slots from Count onward
    /// hold stale or default values and writes go straight into the set.
    /// </summary>
    public T[] ToArray()
    {
        return _data;
    }
    //清空 恢复初始
    public void Clear()
    {
        _data = null;
        _data = new T[64];
        _count = 0;
    }

    //从 set 中拷贝值
    public void CloneFrom(Set<T> set)
    {
        Clear();
        if (set == null)
        {
            return;
        }
        for (int i = 0; i < set._count; ++i)
        {
            Add(set._data[i]);
        }
    }

    //是否包含 指定元素
    public bool Contains(T value)
    {
        for (int i = 0; i < _count; ++i)
        {
            if (_data[i].Equals(value))
                return true;
        }
        return false;
    }

    //删除指定下标的 元素
    public void RemoveAt(int n)
    {
        //超出范围
        if (n > _count - 1)
        {
            return;
        }
        for (int i = n; i < _count - 1; ++i)
        {
            _data[i] = _data[i + 1];
        }
        _count--;
    }


    //进行查找 返回下标 失败返回-1
    public int IndexOf(T value)
    {
        for (int i = 0; i < _count; ++i)
        {
            if (_data[i].Equals(value))
                return i;
        }
        return -1;
    }
}

//二叉树搜索 
internal class BinaryTree<T>
{
    public BinaryTree()
    {
    }
}
#endregion
