// Stand-in for the C5 generic collection library (not served by any registry here): a record pair,
// a list, a linked list and a hash dictionary with only the members that 016_MidaNia and
// 013_TsAdmin call. The work is handed on to the BCL collections.
using System;
using SCG = System.Collections.Generic;

namespace C5
{
    /// <summary>An immutable pair of values, read as X1 and X2.</summary>
    [Serializable]
    public struct Rec<T1, T2>
    {
        public readonly T1 X1;
        public readonly T2 X2;

        public Rec(T1 x1, T2 x2)
        {
            X1 = x1;
            X2 = x2;
        }
    }

    /// <summary>A key and its value, as a dictionary enumerates them.</summary>
    [Serializable]
    public struct KeyValuePair<K, V>
    {
        public K Key;
        public V Value;

        public KeyValuePair(K key, V value)
        {
            Key = key;
            Value = value;
        }
    }

    public interface ICollectionValue<T> : SCG.IEnumerable<T>
    {
        int Count { get; }
    }

    public interface IList<T> : ICollectionValue<T>
    {
        bool Add(T item);
        T this[int index] { get; }
    }

    /// <summary>A list kept in insertion order.</summary>
    [Serializable]
    public class LinkedList<T> : IList<T>
    {
        private readonly SCG.List<T> items = new SCG.List<T>();

        public int Count { get { return items.Count; } }

        public T this[int index] { get { return items[index]; } }

        public bool Add(T item)
        {
            items.Add(item);
            return true;
        }

        public SCG.IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    public interface IDictionary<K, V> : ICollectionValue<KeyValuePair<K, V>>
    {
        V this[K key] { get; set; }
        bool Contains(K key);
        void Add(K key, V value);
    }

    /// <summary>A dictionary on hashed keys. Add throws when the key is already there.</summary>
    [Serializable]
    public class HashDictionary<K, V> : IDictionary<K, V>
    {
        private readonly SCG.Dictionary<K, V> map = new SCG.Dictionary<K, V>();

        public int Count { get { return map.Count; } }

        public V this[K key]
        {
            get { return map[key]; }
            set { map[key] = value; }
        }

        public bool Contains(K key) { return map.ContainsKey(key); }

        public void Add(K key, V value) { map.Add(key, value); }

        public SCG.IEnumerator<KeyValuePair<K, V>> GetEnumerator()
        {
            foreach (SCG.KeyValuePair<K, V> entry in map)
            {
                yield return new KeyValuePair<K, V>(entry.Key, entry.Value);
            }
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }
}
