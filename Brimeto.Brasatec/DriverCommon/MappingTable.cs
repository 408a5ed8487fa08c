using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.DriverCommon
{
    /// <summary>
    /// A two-way table between the values of two types, for example a managed enum and the
    /// matching enum of a native driver. A derived class fills it in <see cref="Fill"/>; the one
    /// shared instance is <see cref="Map"/>.
    /// </summary>
    /// <typeparam name="TSelf">The derived table class.</typeparam>
    /// <typeparam name="TKey">The type of the keys.</typeparam>
    /// <typeparam name="TValue">The type of the values.</typeparam>
    public abstract class MappingTable<TSelf, TKey, TValue>
        where TSelf : MappingTable<TSelf, TKey, TValue>
    {
        /// <summary>
        /// The shared instance, created on first use.
        /// </summary>
        private static readonly Lazy<TSelf> map = new Lazy<TSelf>(() => (TSelf)Activator.CreateInstance(typeof(TSelf), true));

        private readonly Dictionary<TKey, TValue> keyToValue = new Dictionary<TKey, TValue>();
        private readonly Dictionary<TValue, TKey> valueToKey = new Dictionary<TValue, TKey>();

        /// <summary>
        /// Initializes a new instance of the <see cref="MappingTable{TSelf, TKey, TValue}"/> class
        /// and fills it.
        /// </summary>
        protected MappingTable()
        {
            Fill();
        }

        /// <summary>
        /// Gets the shared instance of the table.
        /// </summary>
        public static TSelf Map => map.Value;

        /// <summary>
        /// Fills the table. By default, when both types are enums, each key is paired with the
        /// value of the same name, where there is one.
        /// </summary>
        protected virtual void Fill()
        {
            if (!typeof(TKey).IsEnum || !typeof(TValue).IsEnum)
            {
                return;
            }

            foreach (string name in Enum.GetNames(typeof(TKey)))
            {
                if (Enum.IsDefined(typeof(TValue), name))
                {
                    Add((TKey)Enum.Parse(typeof(TKey), name), (TValue)Enum.Parse(typeof(TValue), name));
                }
            }
        }

        /// <summary>
        /// Adds a pair. Where a key or a value is added again, the first pair stays the one it maps
        /// to.
        /// </summary>
        protected void Add(TKey key, TValue value)
        {
            if (!keyToValue.ContainsKey(key))
            {
                keyToValue.Add(key, value);
            }

            if (!valueToKey.ContainsKey(value))
            {
                valueToKey.Add(value, key);
            }
        }

        /// <summary>
        /// Gets the value of a key. Throws <see cref="KeyNotFoundException"/> for a key the table
        /// does not hold.
        /// </summary>
        public TValue MapKeyToValue(TKey key)
        {
            return keyToValue[key];
        }

        /// <summary>
        /// Gets the key of a value. Throws <see cref="KeyNotFoundException"/> for a value the table
        /// does not hold.
        /// </summary>
        public TKey MapValueToKey(TValue value)
        {
            return valueToKey[value];
        }

        /// <summary>
        /// Checks whether the table holds a value for the key.
        /// </summary>
        public bool HasValueForKey(TKey key)
        {
            return keyToValue.ContainsKey(key);
        }

        /// <summary>
        /// Checks whether the table holds a key for the value.
        /// </summary>
        public bool HasKeyForValue(TValue value)
        {
            return valueToKey.ContainsKey(value);
        }
    }
}
