/*
 * Hands out shader property IDs named _TargetPool0, _TargetPool1 and so on, creating each one on
 * first use and keeping it. Reset rewinds the cursor, so after a reset the same IDs come back in
 * the same order.
 */
using System.Collections.Generic;
using UnityEngine;

internal class TargetPool
{
    public TargetPool()
    {
        m_Pool = new List<int>();
        Get();
    }

    public int Get()
    {
        int result = Get(m_Current);
        m_Current += 1;
        return result;
    }

    int Get(int i)
    {
        int result = 0;
        if (m_Pool.Count > i)
        {

            result = m_Pool[i];
        }
        else
        {
            while (m_Pool.Count <= i)
            {
                m_Pool.Add(Shader.PropertyToID("_TargetPool" + i));
            }
            result = m_Pool[i];
        }
        return result;
    }

    public void Reset()
    {
        m_Current = 0;
    }
    readonly List<int> m_Pool;
    int m_Current;
}
