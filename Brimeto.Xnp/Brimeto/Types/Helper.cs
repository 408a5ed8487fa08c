using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace Brimeto.Types
{
    /// <summary>
    /// For safe convert
    /// </summary>
    /// <remarks>
    /// This class is internal helper.
    /// User must NOT use this class.
    /// </remarks>
    internal class NumericHelper
    {
        /// <summary>
        /// Tries to convert a string to integer value
        /// </summary>
        /// <param name="val">string to convert</param>
        /// <param name="outValue">ref converted value</param>
        public static bool TryReadValue(string val, ref int outValue)
        {
            if (string.IsNullOrEmpty(val)) return false;

            // Any allows signs, separators, decimals and exponents, but int.Parse still fails
            // unless the result is a whole number in int range.
            System.Globalization.NumberStyles style = System.Globalization.NumberStyles.Any;
            // Leading ';', space, '=' and quote characters are dropped so values such as "= 0x1F"
            // or "'12'" still parse; trailing characters are not trimmed.
            string input = val.TrimStart(';', ' ', '=', '\'', '"');
            // A "0x" prefix switches to hex parsing; HexNumber does not allow a sign, so "0x-1"
            // fails.
            if (input.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
            {
                style = System.Globalization.NumberStyles.HexNumber;
                input = input.Remove(0, 2);
            }

            try
            {
                // outValue is written only on success, so the caller's value is kept when this
                // returns false.
                outValue = int.Parse(input, style);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
    /// <summary>
    /// For binary array conversion
    /// </summary>
    /// <remarks>
    /// This class is internal helper.
    /// User must NOT use this class.
    /// </remarks>
    internal class HexConverter
    {
        private HexConverter() { }

        public static bool IsHexString(string val)
        {
            // A null val throws here rather than returning false.
            return val.StartsWith("0x", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Converts from binary array to hex string
        /// </summary>
        /// <param name="bytes">binary array</param>
        /// <returns>hex row</returns>
        /// <code>
        /// byte[] bytes = new byte[] {0x55, 0x66, 0x11, 0x22};
        /// HexConverter.ToString(bytes);
        /// // Result: "0x55 0x66 0x11 0x22"
        /// </code>
        public static string ToString(byte[] bytes)
        {
            return HexConverter.ToString(bytes, " ", "0x");
        }

        /// <summary>
        /// Converts from binary array from index to count bytes to hex string
        /// </summary>
        /// <param name="bytes">binary array</param>
        /// <param name="index">offset of array</param>
        /// <param name="count">length of array</param>
        /// <returns>hex row</returns>
        /// <code>
        /// byte[] bytes = new byte[] {0x55, 0x66, 0x11, 0x22};
        /// HexConverter.ToString(bytes, 1, 2);
        /// // Result: "66 11"
        /// </code>
        public static string ToString(byte[] bytes, int index, int count)
        {
            return HexConverter.ToString(bytes, " ", string.Empty, index, count);
        }


        /// <summary>
        /// Converts from binary array from index to count bytes to hex string
        /// </summary>
        /// <param name="bytes">binary array</param>
        /// <param name="separator">each separated</param>
        /// <param name="prefix">each prefix</param>
        /// <returns>hex row</returns>
        /// <code>
        /// byte[] bytes = new byte[] {0x55, 0x66, 0x11, 0x22};
        /// HexConverter.ToString(bytes, ", ", "0x");
        /// // Result: "0x55, 0x66, 0x11, 0x22"
        /// </code>
        public static string ToString(byte[] bytes, string separator, string prefix)
        {
            if (bytes == null) return string.Empty;

            return HexConverter.ToString(bytes, separator, prefix, 0, bytes.Length);
        }


        /// <summary>
        /// Converts from binary array from index to count bytes to hex string
        /// </summary>
        /// <param name="bytes">binary array</param>
        /// <param name="separator">each separated</param>
        /// <param name="prefix">each prefix</param>
        /// <param name="index">offset of array</param>
        /// <param name="count">length of array</param>
        /// <returns>hex row</returns>
        /// <code>
        /// byte[] bytes = new byte[] {0x55, 0x66, 0x11, 0x22};
        /// HexConverter.ToString(bytes, ", ", "0x", 1, 2);
        /// // Result: "0x66, 0x11"
        /// </code>
        public static string ToString(byte[] bytes, string separator, string prefix, int index, int count)
        {
            if (bytes == null || bytes.Length == 0) return string.Empty;
            // A range that runs past the end makes count the full array length; the loop below
            // still stops at the end of the array, so the output covers index through the last
            // byte.
            if (index + count > bytes.Length) count = bytes.Length;

            // Capacity assumes count bytes of two hex digits plus prefix, joined by count - 1
            // separators. For 4 bytes, prefix "0x" and separator ", ": 4 * 4 + 2 * 3 = 22
            // characters.
            System.Text.StringBuilder sb = new System.Text.StringBuilder(count * (2 + prefix.Length) + separator.Length * (count - 1));


            int n = 0;
            int i = index;
            // A negative index fails here with an index exception; an index at or past the end
            // yields an empty string.
            while (i < bytes.Length)
            {
                byte b = bytes[i];

                // The separator goes before every byte but the first, so the string never starts
                // or ends with one.
                if (sb.Length > 0) sb.Append(separator);
                sb.Append(prefix + b.ToString("x2"));

                // The check comes after the append, so a count of zero or less still emits the
                // byte at index.
                if (++n >= count) break;

                i++;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Converts from memory stream to hex string
        /// </summary>
        /// <param name="stream"></param>
        /// <returns></returns>
        public static string ToString(Stream stream)
        {
            if (stream == null || stream.Length == 0) return string.Empty;

            // The long length is cast to int, so this overload only fits streams shorter than 2
            // GB.
            return HexConverter.ToString(stream, " ", string.Empty, 0, (int)stream.Length);
        }


        /// <summary>
        /// Converts from memory stream to hex string
        /// </summary>
        /// <param name="stream">memory stream</param>
        /// <param name="separator">each separated</param>
        /// <param name="prefix">each prefix</param>
        /// <param name="index">start position</param>
        /// <param name="count">read count</param>
        /// <returns></returns>
        public static string ToString(Stream stream, string separator, string prefix, int index, int count)
        {
            if (stream == null || stream.Length == 0) return string.Empty;

            StringBuilder sb = new StringBuilder();

            int n = 0;
            // The stream position is moved and left after the last byte read; callers that read
            // the stream afterwards must seek themselves.
            stream.Seek(index, SeekOrigin.Begin);

            while (true)
            {
                if (n >= count) break;

                // Ending on Length as well as on -1 stops cleanly when the stream is shorter than
                // index + count.
                if (stream.Position >= stream.Length) break;

                // A read failure ends the output early instead of throwing; the bytes read so far
                // are still returned.
                try
                {
                    int r = stream.ReadByte();

                    if (r == -1) break;

                    if (sb.Length > 0) sb.Append(separator);
                    sb.Append(prefix + ((byte)r).ToString("x2"));
                }
                catch (Exception)
                {
                    break;
                }

                ++n;
            }

            return sb.ToString();
        }



        /// <summary>
        /// Converts from hex string to binary array
        /// </summary>
        /// <param name="input">hex string</param>
        /// <returns>binary</returns>
        public static byte[] GetBytes(string input)
        {
            int len = 0;
            // Splitting on the prefix and separators leaves one token per byte for "0x55 0x66" or
            // "55,66"; empty tokens from a leading "0x" or doubled separator are dropped.
            string[] text = input.Split(new string[] { " ", "0x", ",", "_", "-" }, StringSplitOptions.RemoveEmptyEntries);
            if (text.Length == 0) return null;
            // A first token of at most two characters is taken as a separated list; anything
            // longer is read as one unbroken run of digit pairs.
            if (!(text[0].Length > 2))
            {
                byte[] buf = new byte[text.Length];
                while (true)
                {
                    if (len == text.Length)
                    {
                        break;
                    }
                    // Each token is parsed as base 16; an empty or non-hex token throws a format
                    // exception.
                    buf[len] = System.Convert.ToByte(text[len], 16);
                    len++;
                }
                return buf;
            }
            // In the unbroken form, an odd trailing digit is ignored: "55661" gives two bytes,
            // 0x55 and 0x66.
            int count = input.Length / 2;
            byte[] bytes = new byte[count];
            int m = 0;
            while (true)
            {
                if (m == count) break;
                // This reads from the original input, so any separator in it reaches ToByte and
                // throws.
                string v = input.Substring(m * 2, 2);
                bytes[m] = System.Convert.ToByte(v, 16);
                m++;
            }
            return bytes;
        }
    }


    /// <summary>
    /// ディクショナリ拡張クラス
    /// </summary>
    /// <remarks>
    /// このクラスは内部で使用するディクショナリ拡張クラスです。
    /// このクラスはライブラリの内部で使用するためのクラスなのでユーザが直接使用する必要はありません。
    /// </remarks>
    /// <typeparam name="TKey">親ノード</typeparam>
    /// <typeparam name="TValue">子ノード</typeparam>
    internal class MyMap<TKey, TValue> : Dictionary<TKey, TValue> where TValue : class
    {
        public MyMap() { }
        public MyMap(IDictionary<TKey, TValue> dictionary) : base(dictionary) { }
        public MyMap(IEqualityComparer<TKey> comparer) : base(comparer) { }
        public MyMap(int capacity) : base(capacity) { }
        public MyMap(IDictionary<TKey, TValue> dictionary, IEqualityComparer<TKey> comparer) : base(dictionary, comparer) { }
        public MyMap(int capacity, IEqualityComparer<TKey> comparer) : base(capacity, comparer) { }

        /// <summary>
        /// Adds or changes the element with the specified key
        /// </summary>
        /// <param name="key">The key of the value to add or change</param>
        /// <param name="value">The value to change for the element with the specified key</param>
        /// <returns>true if the element was added</returns>
        public bool AddOrAssign(TKey key, TValue value)
        {
            return AddOrAssign(key, value, true);
        }


        /// <summary>
        /// Adds or changes the element with the specified key
        /// </summary>
        /// <param name="key">The key of the value to add or change</param>
        /// <param name="value">The value to change for the element with the specified key</param>
        /// <param name="replace">replace exist element</param>
        /// <returns>true if the element was added</returns>
        public bool AddOrAssign(TKey key, TValue value, bool replace)
        {
            // With replace set, an existing key is overwritten and the method still returns true,
            // so true means stored, not newly added.
            if (this.ContainsKey(key))
            {
                if (replace)
                {
                    this[key] = value;
                }
                else
                {
                    // False only when the key exists and replace is off; the stored value is left
                    // as it was.
                    return false;
                }
            }
            else
            {
                this.Add(key, value);
            }
            return true;
        }

        /// <summary>
        /// Removes the value with the specified key
        /// </summary>
        /// <param name="key">The key of the value to remove</param>
        /// <returns>true if the key was found</returns>
        public new bool Remove(TKey key)
        {
            return base.Remove(key);
        }
    }

    /// <summary>
    /// リレーショナルなリスト機能を持つ汎用的なリストです。
    /// </summary>
    /// <remarks>
    /// このクラスは内部で使用するリレーショナルリストです。
    /// このクラスはライブラリの内部で使用するためのクラスなのでユーザが直接使用する必要はありません。
    /// </remarks>
    /// <typeparam name="T">親ノードまたは子ノードのデータ型</typeparam>
    internal class RelationList<T> : IList<T> where T : class
    {
        internal delegate void InsertModifyer(object a, object b);

        internal delegate void Refreshed(object c, object d);

        protected ICollectableBase parent;

        protected List<T> theList;

        public RelationList(ICollectableBase parent)
        {
            this.parent = parent;
            this.theList = new List<T>();
        }

        public RelationList(ICollectableBase parent, IEnumerable<T> collection)
        {
            this.parent = parent;
            // Items passed to the constructor are stored without SetParent, so their Parent is
            // left unchanged.
            this.theList = new List<T>(collection);
        }

        public RelationList(ICollectableBase parent, int capacity)
        {
            this.parent = parent;
            this.theList = new List<T>(capacity);
        }

        /// <summary>
        /// Clear to be orphaned
        /// </summary>
        /// <param name="item">Target item</param>
        protected void ClearParent(T item)
        {
            if (item == null) return;
            if (item is ICollectableBase) (item as ICollectableBase).Parent = null;
        }

        protected void SetParent(T item)
        {
            if (item == null) return;
            if (item is ICollectableBase) (item as ICollectableBase).Parent = parent;
        }

        /// <summary>
        /// Sorts the elements in the entire List
        /// </summary>
        /// <param name="comparer"></param>
        public virtual void Sort(IComparer<T> comparer)
        {
            this.theList.Sort(0, this.theList.Count, comparer);
        }

        /// <summary>
        /// Sorts the elements in a range of elements in List
        /// </summary>
        /// <param name="index"></param>
        /// <param name="count"></param>
        /// <param name="comparer"></param>
        public virtual void Sort(int index, int count, IComparer<T> comparer)
        {
            this.theList.Sort(index, count, comparer);
        }

        public virtual void Refresh(Refreshed refresh)
        {
            // Callback runs once per item with this list as the first argument; an empty list or
            // null callback does nothing.
            if (this.theList == null) return;
            if (this.theList.Count == 0) return;

            if (refresh != null)
                foreach (T item in this.theList) refresh(this, item);
        }

        /// <summary>
        /// Adds an item to the end of the List
        /// </summary>
        /// <param name="item"></param>
        /// <param name="modifyer"></param>
        public virtual void Add(T item, InsertModifyer modifyer)
        {
            this.theList.Add(item);

            // Parent is set after the item is stored, so the modifyer sees the item in the list
            // with its owner set.
            SetParent(item);

            if (modifyer != null) modifyer(this, item);
        }

        /// <summary>
        /// Adds the elements of the specified collection to the end of the List.
        /// </summary>
        /// <param name="collection"></param>
        /// <param name="modifyer"></param>
        public virtual void AddRange(IEnumerable<T> collection, InsertModifyer modifyer)
        {
            // The collection is enumerated twice, once to copy and once to set parents; a sequence
            // that changes between enumerations can leave stored items without their parent.
            this.theList.AddRange(collection);

            foreach (T item in collection)
            {
                SetParent(item);

                if (modifyer != null) modifyer(this, item);
            }
        }

        /// <summary>
        /// Inserts an element into the List at the specified index.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="item"></param>
        /// <param name="modifyer"></param>
        public virtual void Insert(int index, T item, InsertModifyer modifyer)
        {
            this.theList.Insert(index, item);

            SetParent(item);

            if (modifyer != null) modifyer(this, item);
        }

        public virtual void InsertRange(int index, IEnumerable<T> collection, InsertModifyer modifyer)
        {
            this.theList.InsertRange(index, collection);

            foreach (T item in collection)
            {
                SetParent(item);

                if (modifyer != null) modifyer(this, item);
            }
        }

        /// <summary>
        /// Removes the first occurrence of a specific object from the List.
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public virtual bool Remove(T item)
        {
            bool res = this.theList.Remove(item);

            // Parent is cleared even when the item was not found, so removing an item held by
            // another list orphans it there.
            ClearParent(item);

            return res;
        }

        /// <summary>
        /// Removes all the elements that match the conditions defined by the specified predicate. 
        /// </summary>
        /// <param name="match"></param>
        /// <returns></returns>
        public virtual int RemoveAll(Predicate<T> match)
        {
            // Matches are collected before removal, because RemoveAll only returns a count and
            // their parents must still be cleared.
            List<T> targets = this.theList.FindAll(match);
            int res = this.theList.RemoveAll(match);

            foreach (T item in targets)
                ClearParent(item);

            return res;
        }

        public virtual void RemoveAt(int index)
        {
            // The item is read first so its parent can be cleared after it leaves the list.
            T item = this.theList[index];
            this.theList.RemoveAt(index);
            ClearParent(item);
        }

        public virtual void RemoveRange(int index, int count)
        {
            // The range is copied out before removal so each removed item can be orphaned.
            List<T> targets = this.theList.GetRange(index, count);
            this.theList.RemoveRange(index, count);

            foreach (T item in targets)
                ClearParent(item);
        }



        /// <summary>
        /// Copies the elements of the RelationList to a new array.
        /// </summary>
        /// <returns></returns>
        public virtual T[] ToArray()
        {
            return this.theList.ToArray();
        }

        #region IEnumerable
        public IEnumerator<T> GetEnumerator()
        {
            return this.theList.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return this.theList.GetEnumerator();
        }
        #endregion

        #region ICollection
        public void Add(T item)
        {
            Add(item, null);
        }

        public void Clear()
        {
            // Clear does not touch Parent, so cleared items still point at the owner.
            this.theList.Clear();
        }

        public bool Contains(T item)
        {
            return this.theList.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            this.theList.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return this.theList.Count; }
        }

        public bool IsReadOnly
        {
            get { return ((IList<T>)this.theList).IsReadOnly; }
        }
        #endregion

        #region IList
        public int IndexOf(T item)
        {
            return this.theList.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            Insert(index, item, null);
        }

        public T this[int index]
        {
            get
            {
                return this.theList[index];
            }
            set
            {
                // The item being replaced keeps its Parent; only the new value is updated.
                this.theList[index] = value;

                SetParent(value);
            }
        }
        #endregion
    }
}
