/*
 * Hands out shader property IDs for temporary render targets one after another and caches them in
 * a list that grows on demand. Reset rewinds the cursor so that later calls reuse the cached IDs
 * instead of creating new ones.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine.Rendering.PostProcessing
{
    internal class TargetPool
    {
        readonly List<int> m_Pool;
        int m_Current;

        internal TargetPool()
        {
            m_Pool = new List<int>();
            // The constructor already uses index 0, so the first later Get returns the ID for
            // "_TargetPool1" until Reset sets m_Current back to 0.
            Get();
        }

        internal int Get()
        {
            int id = Get(m_Current);
            m_Current++;
            return id;
        }

        int Get(int i)
        {
            int id;

            if (m_Pool.Count > i)
            {
                id = m_Pool[i];
            }
            else
            {
                // If we need more RTs, grow the pool until we have enough.
                while (m_Pool.Count <= i)
                {
                    var newID = Shader.PropertyToID("_TargetPool" + i);
                    m_Pool.Add(newID);
                }

                id = m_Pool[i];
            }

            return id;
        }

        internal void Reset() { m_Current = 0; }
    }
}
