/*
 * Keeps a named list of device value types in step with a dictionary keyed by each item's Type_Id,
 * so an item can be found by id without a scan. Add skips any item whose id is already mapped, so
 * the list holds at most one item per id. The add, remove and clear members hide the List members
 * with new, so calls made through a List or IList reference use the base versions and do not
 * update the map. GetItem returns a fresh instance of the stored item's type rather than the item
 * itself.
 */
namespace Brimeto.Xnp.Wrapper.Reflection
{
    using Brimeto.Types.Devices;
    using Debug = System.Diagnostics.Debug;
    using Dictionary = System.Collections.Generic.Dictionary<int, Brimeto.Types.Devices.DeviceValueType>;
    using IEnumerable = System.Collections.Generic.IEnumerable<Brimeto.Types.Devices.DeviceValueType>;
    using List = System.Collections.Generic.List<Brimeto.Types.Devices.DeviceValueType>;

    internal class TypeCollection : List
    {
        private readonly string name = string.Empty;
        /// <summary>
        /// Holds one entry for each id in the list, pointing at the same object as the list entry.
        /// </summary>
        private readonly Dictionary types = new Dictionary();

        public TypeCollection(string name) => this.name = name;
        public TypeCollection(string name, IEnumerable collection) : base(collection) => this.name = name;
        public TypeCollection(string name, int capacity) : base(capacity) => this.name = name;

        public string Name => this.name;
        public Dictionary Types => this.types;

        private void RemoveFromMap(DeviceValueType item)
        {
            if (this.types.ContainsKey((int)item.Type_Id))
            {
                this.types.Remove((int)item.Type_Id);
            }
        }

        public DeviceValueType GetItem(int id)
        {
            if (!this.types.ContainsKey(id))
            {
                return null;
            }

            // Each call creates a new object through the parameterless constructor of the stored
            // item's runtime type, so changes to the result do not reach the stored item.
            var item = System.Activator.CreateInstance(this.types[id].GetType());

            if (item is DeviceValueType)
            {
                return item as DeviceValueType;
            }

            return null;
        }

        public System.Type GetItemType(int id)
        {
            if (!this.types.ContainsKey(id))
            {
                return null;
            }

            return this.types[id].GetType();
        }

        /// <summary>
        /// The map is cleared together with the list so that later Adds of the same ids are not
        /// skipped.
        /// </summary>
        public new void Clear()
        {
            this.types.Clear();
            base.Clear();
        }

        /// <summary>
        /// A second item with an id that is already mapped is dropped silently. For example, adding
        /// two items with Type_Id 7 keeps only the first.
        /// </summary>
        public new void Add(DeviceValueType item)
        {
            if (!this.types.ContainsKey((int)item.Type_Id))
            {
                base.Add(item);
                this.types.Add((int)item.Type_Id, item);
            }
        }

        public new void AddRange(IEnumerable collection)
        {
            foreach (DeviceValueType item in collection)
            {
                this.Add(item);
            }
        }

        public new bool Remove(DeviceValueType item)
        {
            // The map entry is removed by type id, only when the item was in the list and
            // base.Remove returns true.
            bool removed = base.Remove(item);
            if (removed)
            {
                this.RemoveFromMap(item);
            }

            return removed;
        }

        /// <summary>
        /// Unlike List.RemoveAt, an index below zero or at or past Count is ignored instead of
        /// throwing.
        /// </summary>
        public new void RemoveAt(int index)
        {
            if (0 > index)
            {
                return;
            }

            if (index >= this.Count)
            {
                return;
            }

            // The item is read before the list removal, because its Type_Id is needed to drop the
            // map entry.
            DeviceValueType item = this[index];
                this.RemoveFromMap(item);
            base.RemoveAt(index);
        }

        public new void RemoveRange(int index, int count)
        {
            // Start positions that are out of range go straight to base.RemoveRange, which applies
            // its own argument checks.
            if (index >= this.Count)
            {
                base.RemoveRange(index, count);
                return;
            }

            if (0 > index)
            {
                base.RemoveRange(index, count);
                return;
            }

            // The map loop is clamped to the end of the list. For example, with Count 5, index 3
            // and count 2, countEnd is 5, so the items at 3 and 4 leave the map before the list
            // removes them.
            int countEnd = index + count;
            if (countEnd > this.Count)
            {
                countEnd = this.Count;
            }

            for (int i = index; i < countEnd; i++)
            {
                DeviceValueType item = this[i];
                RemoveFromMap(item);
            }

            base.RemoveRange(index, count);
        }
    }
}
