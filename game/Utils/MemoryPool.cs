using System.Collections.Generic;

namespace Utils
{
    /// <summary>
    /// Keeps freed objects for reuse. Alloc hands back a freed object, or a new one when none is
    /// kept; Free keeps at most the capacity given to the constructor.
    /// </summary>
    public class MemoryPool<T> where T : class, new()
    {
        private readonly Stack<T> free;
        private readonly int capacity;

        public MemoryPool(int capacity)
        {
            this.capacity = capacity;
            free = new Stack<T>(capacity);
        }

        public T Alloc()
        {
            return free.Count > 0 ? free.Pop() : new T();
        }

        public void Free(T obj)
        {
            if (obj != null && free.Count < capacity && !free.Contains(obj))
                free.Push(obj);
        }
    }
}
