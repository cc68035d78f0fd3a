// Stand-in replacement for the vendor library SGLibrary, written from this project's call sites.
using System.Collections.Generic;

namespace SGLibrary.Extend
{
    /// <summary>A result with a value (Key) and a message (Text).</summary>
    public class KeyText<T>
    {
        public KeyText() { }

        public KeyText(T key)
        {
            Key = key;
        }

        public KeyText(T key, string text)
        {
            Key = key;
            Text = text;
        }

        public T Key { get; set; }

        public string Text { get; set; }
    }

    public class Values<T0, T1>
    {
        public T0 V0 { get; set; }
        public T1 V1 { get; set; }
    }

    public class Values<T0, T1, T2>
    {
        public T0 V0 { get; set; }
        public T1 V1 { get; set; }
        public T2 V2 { get; set; }
    }

    /// <summary>A map keyed by a pair of keys.</summary>
    public class DoubleKeyDictionary<K0, K1, V>
    {
        private readonly Dictionary<(K0, K1), V> items = new Dictionary<(K0, K1), V>();

        public V this[K0 key0, K1 key1]
        {
            get { return items[(key0, key1)]; }
            set { items[(key0, key1)] = value; }
        }

        /// <summary>The value stored under both keys, or default when there is none.</summary>
        public V TryGetValue(K0 key0, K1 key1)
        {
            V value;
            return items.TryGetValue((key0, key1), out value) ? value : default(V);
        }
    }
}
