using System.Collections.Generic;

/// <summary>
/// A multimap: one key holds every value added under it, in order. Keys are matched with Equals
/// by a linear scan. Reading an absent key gives an empty sequence.
/// </summary>
public class BestDict<K, V>
{
    private readonly List<K> _keys = new List<K>();
    private readonly List<List<V>> _values = new List<List<V>>();
    private int _count;

    /// <summary>
    /// The number of values under all keys.
    /// </summary>
    public int Count
    {
        get { return _count; }
    }

    public void Add(K key, V value)
    {
        int i = IndexOf(key);
        if (i < 0)
        {
            _keys.Add(key);
            _values.Add(new List<V>());
            i = _keys.Count - 1;
        }
        _values[i].Add(value);
        _count++;
    }

    public IEnumerable<V> this[K key]
    {
        get
        {
            int i = IndexOf(key);
            return i < 0 ? new V[0] : _values[i].ToArray();
        }
    }

    /// <summary>
    /// Every value, key by key in the order the keys were first added.
    /// </summary>
    public V[] GetAllValue()
    {
        List<V> all = new List<V>(_count);
        for (int i = 0; i < _values.Count; i++)
            all.AddRange(_values[i]);
        return all.ToArray();
    }

    private int IndexOf(K key)
    {
        for (int i = 0; i < _keys.Count; i++)
        {
            if (Equals(_keys[i], key))
                return i;
        }
        return -1;
    }
}
