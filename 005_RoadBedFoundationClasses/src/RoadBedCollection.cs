/*
 * Keyed collection of HandledObject items that keeps insertion order. The dictionary maps each
 * Handle to its item, and the list records handles in the order they were first added. The int
 * indexer walks items in that order, while the string indexer and TryGetValue look them up by
 * handle. Both structures must change together, and Add, Remove and Clear keep them in step.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace RoadBed.FoundationClasses
{
    public class RoadBedCollection<T> where T : HandledObject
    {
        private List<string> listOfHandles;
        private Dictionary<string, T> dictionaryOfHandles;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public RoadBedCollection()
        {
            listOfHandles = new List<string>();
            dictionaryOfHandles = new Dictionary<string, T>();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Clear()
        {
            dictionaryOfHandles.Clear();
            listOfHandles.Clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(T value)
        {
            // Re-adding an item with a known handle replaces the stored item but keeps its
            // original position.
            if (!dictionaryOfHandles.ContainsKey(value.Handle))
            {
                listOfHandles.Add(value.Handle);
            }
            dictionaryOfHandles[value.Handle] = value;
        }

        public T this[int index]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Throws ArgumentOutOfRangeException for an index outside 0 to Count-1.
                return dictionaryOfHandles[listOfHandles[index]];
            }
        }

        public T this[string handle]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Throws KeyNotFoundException for an unknown handle; TryGetValue tests without
                // throwing.
                return dictionaryOfHandles[handle];
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool TryGetValue(string handle, out T value)
        {
            return dictionaryOfHandles.TryGetValue(handle, out value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Remove(string handle) 
        { 
            if (dictionaryOfHandles.Remove(handle))
            {
                // Each handle appears once in the list, so the first match found from the end is
                // the only one; this scan makes removal linear in Count.
                for (int i = listOfHandles.Count - 1; i >= 0; i--)
                {
                    if (listOfHandles[i].Equals(handle))
                    { 
                        listOfHandles.RemoveAt(i);
                        break;
                    }
                }
                return true;
            }

            return false;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Remove(T value) 
        {
            return Remove(value.Handle);
        }

        public int Count
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return dictionaryOfHandles.Count;
            }
        }
    }
}
