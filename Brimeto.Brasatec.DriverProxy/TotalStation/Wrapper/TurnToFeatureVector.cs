/*
 * Exposes a native vector of feature wrappers as a .NET IList. Each operation forwards the held
 * handle to a NativeMethods call and then throws any pending native exception that call recorded.
 * Elements go to native code as pointers from ITurnToFeatureProxy.GetCPtr. Reads wrap the returned
 * pointer in a new ITurnToFeatureProxy, or give null for a zero pointer. Vectors from GetRange and
 * Repeat, and those built by the public constructors, own their native memory and free it on
 * Dispose or finalization. The nested enumerator snapshots the count and stops as soon as the size
 * changes.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using AutolockCalibrationBridge;
#pragma warning disable 1591

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper
{

    public class TurnToFeatureVector : IDisposable, System.Collections.IEnumerable
    , System.Collections.Generic.IList<ITurnToFeatureProxy>
    , System.Collections.Generic.ICollection<ITurnToFeatureProxy>
    , System.Collections.Generic.IEnumerable<ITurnToFeatureProxy>
 {
        /// <summary>
        /// Native vector handle, replaced by a zero handle once Dispose has run.
        /// </summary>
        private HandleRef swigCPtr;
        /// <summary>
        /// Decides whether Dispose deletes the native vector. Wrappers created through the internal
        /// constructor with false only drop the handle.
        /// </summary>
        protected bool swigCMemOwn;

        internal TurnToFeatureVector(IntPtr cPtr, bool cMemoryOwn) {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new HandleRef(this, cPtr);
        }

        /// <summary>
        /// Used wherever another vector is passed to native code (copy constructor, AddRange,
        /// InsertRange, SetRange), so a null argument becomes a zero handle.
        /// </summary>
        internal static HandleRef GetHandle(TurnToFeatureVector obj) {
            return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~TurnToFeatureVector() {
            Dispose();
        }

        /// <summary>
        /// Locking the instance serialises the finalizer and explicit calls. Ownership is cleared
        /// before the delete, so a second call cannot delete again.
        /// </summary>
        public virtual void Dispose() {
            lock (this) {
                if (swigCPtr.Handle != IntPtr.Zero) {
                    if (swigCMemOwn) {
                        swigCMemOwn = false;
                        NativeMethods.CSharp_delete_TurnToFeatureVector(swigCPtr);
                    }
                    swigCPtr = new HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }

        /// <summary>
        /// The empty native vector is created by this() before the null check runs. Elements are
        /// then appended one by one in the collection's enumeration order. The foreach cast throws
        /// InvalidCastException on any element that is not an ITurnToFeatureProxy.
        /// </summary>
        public TurnToFeatureVector(System.Collections.ICollection c) : this() {
            if (c == null)
                throw new ArgumentNullException("c");
            foreach (ITurnToFeatureProxy element in c) {
                this.Add(element);
            }
        }

        public bool IsFixedSize {
            get {
                return false;
            }
        }

        public bool IsReadOnly {
            get {
                return false;
            }
        }

        /// <summary>
        /// The getter builds a new ITurnToFeatureProxy around the native pointer on every read. The
        /// setter passes the value's pointer to native setitem.
        /// </summary>
        public ITurnToFeatureProxy this[int index] {
            get {
                return getitem(index);
            }
            set {
                setitem(index, value);
            }
        }

        public int Capacity {
            get {
                return (int)capacity();
            }
            // Shrinking below the current element count is rejected; otherwise the value goes to
            // native reserve. With Count 5, setting 3 throws, while setting 10 reserves room for
            // 10.
            set {
                if (value < size())
                    throw new ArgumentOutOfRangeException("Capacity");
                reserve((uint)value);
            }
        }

        public int Count {
            get {
                return (int)size();
            }
        }

        public bool IsSynchronized {
            get {
                return false;
            }
        }

        public void CopyTo(ITurnToFeatureProxy[] array)
        {
            CopyTo(0, array, 0, this.Count);
        }

        /// <summary>
        /// Always copies the whole vector, starting from the first element, into the array at
        /// arrayIndex.
        /// </summary>
        public void CopyTo(ITurnToFeatureProxy[] array, int arrayIndex)
        {
            CopyTo(0, array, arrayIndex, this.Count);
        }

        /// <summary>
        /// All arguments are validated before any element is copied, so an invalid request leaves
        /// the array untouched.
        /// </summary>
        public void CopyTo(int index, ITurnToFeatureProxy[] array, int arrayIndex, int count)
        {
            if (array == null) 
              throw new ArgumentNullException("array");
            if (index < 0) 
              throw new ArgumentOutOfRangeException("index", "Value is less than zero");
            if (arrayIndex < 0) 
              throw new ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
            if (count < 0) 
              throw new ArgumentOutOfRangeException("count", "Value is less than zero");
            if (array.Rank > 1) 
              throw new ArgumentException("Multi dimensional array.", "array");
            // Rejects ranges that overrun either side. For example, with Count 4, index 2 and
            // count 3, the sum 5 exceeds 4 and the call throws; with an array of length 5,
            // arrayIndex 3 and count 3, the sum 6 exceeds 5.
            if (index+count > this.Count || arrayIndex+count > array.Length) 
              throw new ArgumentException("Number of elements to copy is too large.");
            // Elements are read through getitemcopy rather than the indexer's getitem and are
            // written with SetValue one at a time.
            for (int i=0; i<count; i++)
              array.SetValue(getitemcopy(index+i), arrayIndex+i);
        }


        System.Collections.Generic.IEnumerator<ITurnToFeatureProxy> System.Collections.Generic.IEnumerable<ITurnToFeatureProxy>.GetEnumerator() {
            return new TurnToFeatureVectorEnumerator(this);
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
            return new TurnToFeatureVectorEnumerator(this);
        }

        public TurnToFeatureVectorEnumerator GetEnumerator() {
            return new TurnToFeatureVectorEnumerator(this);
        }

        public void Clear() {
            NativeMethods.CSharp_TurnToFeatureVector_Clear(swigCPtr);
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
        }

        /// <summary>
        /// Only the element's native pointer crosses to native code; a null element passes whatever
        /// GetCPtr yields for null.
        /// </summary>
        public void Add(ITurnToFeatureProxy x) {
            NativeMethods.CSharp_TurnToFeatureVector_Add(swigCPtr, ITurnToFeatureProxy.GetCPtr(x));
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
        }

        /// <summary>
        /// Private source of Count. The uint result is cast to int by the Count property.
        /// </summary>
        private uint size() {
            uint ret = NativeMethods.CSharp_TurnToFeatureVector_size(swigCPtr);
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
            return ret;
        }

        private uint capacity() {
            uint ret = NativeMethods.CSharp_TurnToFeatureVector_capacity(swigCPtr);
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
            return ret;
        }

        private void reserve(uint n) {
            NativeMethods.CSharp_TurnToFeatureVector_reserve(swigCPtr, n);
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
        }

        /// <summary>
        /// Creates an empty native vector that this wrapper owns.
        /// </summary>
        public TurnToFeatureVector() : this(NativeMethods.CSharp_new_TurnToFeatureVector__SWIG_0(), true) {
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
        }

        /// <summary>
        /// Passes the other vector's handle to the native copy constructor; a null other is sent as
        /// a zero handle.
        /// </summary>
        public TurnToFeatureVector(TurnToFeatureVector other) : this(NativeMethods.CSharp_new_TurnToFeatureVector__SWIG_1(GetHandle(other)), true) {
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
        }

        /// <summary>
        /// Passes capacity straight to the native constructor without any managed range check.
        /// </summary>
        public TurnToFeatureVector(int capacity) : this(NativeMethods.CSharp_new_TurnToFeatureVector__SWIG_2(capacity), true) {
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
        }

        /// <summary>
        /// Used only by CopyTo. It is wrapped the same way as getitem, with a zero pointer mapped
        /// to null.
        /// </summary>
        private ITurnToFeatureProxy getitemcopy(int index) {
            IntPtr cPtr = NativeMethods.CSharp_TurnToFeatureVector_getitemcopy(swigCPtr, index);
            ITurnToFeatureProxy ret = (cPtr == IntPtr.Zero) ? null : new ITurnToFeatureProxy(cPtr, false);
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
            return ret;
        }

        /// <summary>
        /// Backs the indexer getter and the enumerator; a zero native pointer becomes null.
        /// </summary>
        private ITurnToFeatureProxy getitem(int index) {
            IntPtr cPtr = NativeMethods.CSharp_TurnToFeatureVector_getitem(swigCPtr, index);
            ITurnToFeatureProxy ret = (cPtr == IntPtr.Zero) ? null : new ITurnToFeatureProxy(cPtr, false);
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
            return ret;
        }

        private void setitem(int index, ITurnToFeatureProxy val) {
            NativeMethods.CSharp_TurnToFeatureVector_setitem(swigCPtr, index, ITurnToFeatureProxy.GetCPtr(val));
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
        }

        /// <summary>
        /// The source vector is passed by handle, so its elements are appended by native code
        /// rather than one by one through Add.
        /// </summary>
        public void AddRange(TurnToFeatureVector values) {
            NativeMethods.CSharp_TurnToFeatureVector_AddRange(swigCPtr, GetHandle(values));
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
        }

        /// <summary>
        /// The result wraps a new native vector with ownership set, so the caller should dispose
        /// it. A zero pointer from native code yields null.
        /// </summary>
        public TurnToFeatureVector GetRange(int index, int count) {
            IntPtr cPtr = NativeMethods.CSharp_TurnToFeatureVector_GetRange(swigCPtr, index, count);
            TurnToFeatureVector ret = (cPtr == IntPtr.Zero) ? null : new TurnToFeatureVector(cPtr, true);
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
            return ret;
        }

        public void Insert(int index, ITurnToFeatureProxy x) {
            NativeMethods.CSharp_TurnToFeatureVector_Insert(swigCPtr, index, ITurnToFeatureProxy.GetCPtr(x));
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
        }

        public void InsertRange(int index, TurnToFeatureVector values) {
            NativeMethods.CSharp_TurnToFeatureVector_InsertRange(swigCPtr, index, GetHandle(values));
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
        }

        public void RemoveAt(int index) {
            NativeMethods.CSharp_TurnToFeatureVector_RemoveAt(swigCPtr, index);
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
        }

        public void RemoveRange(int index, int count) {
            NativeMethods.CSharp_TurnToFeatureVector_RemoveRange(swigCPtr, index, count);
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
        }

        /// <summary>
        /// Static, with no instance handle involved. The returned vector is owned by its wrapper,
        /// as with GetRange.
        /// </summary>
        public static TurnToFeatureVector Repeat(ITurnToFeatureProxy value, int count) {
            IntPtr cPtr = NativeMethods.CSharp_TurnToFeatureVector_Repeat(ITurnToFeatureProxy.GetCPtr(value), count);
            TurnToFeatureVector ret = (cPtr == IntPtr.Zero) ? null : new TurnToFeatureVector(cPtr, true);
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
            return ret;
        }

        public void Reverse() {
            NativeMethods.CSharp_TurnToFeatureVector_Reverse__SWIG_0(swigCPtr);
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
        }

        public void Reverse(int index, int count) {
            NativeMethods.CSharp_TurnToFeatureVector_Reverse__SWIG_1(swigCPtr, index, count);
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
        }

        public void SetRange(int index, TurnToFeatureVector values) {
            NativeMethods.CSharp_TurnToFeatureVector_SetRange(swigCPtr, index, GetHandle(values));
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
        }

        /// <summary>
        /// Equality is decided by the native call on the value's pointer; no managed comparison
        /// takes place.
        /// </summary>
        public bool Contains(ITurnToFeatureProxy value) {
            bool ret = NativeMethods.CSharp_TurnToFeatureVector_Contains(swigCPtr, ITurnToFeatureProxy.GetCPtr(value));
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
            return ret;
        }

        public int IndexOf(ITurnToFeatureProxy value) {
            int ret = NativeMethods.CSharp_TurnToFeatureVector_IndexOf(swigCPtr, ITurnToFeatureProxy.GetCPtr(value));
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
            return ret;
        }

        public int LastIndexOf(ITurnToFeatureProxy value) {
            int ret = NativeMethods.CSharp_TurnToFeatureVector_LastIndexOf(swigCPtr, ITurnToFeatureProxy.GetCPtr(value));
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
            return ret;
        }

        /// <summary>
        /// Returns the native call's result directly, so whether a missing value gives false
        /// depends on the native side.
        /// </summary>
        public bool Remove(ITurnToFeatureProxy value) {
            bool ret = NativeMethods.CSharp_TurnToFeatureVector_Remove(swigCPtr, ITurnToFeatureProxy.GetCPtr(value));
            if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
            return ret;
        }

        // Type-safe enumerator
        /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
        /// whenever the collection is modified. This has been done for changes in the size of the
        /// collection but not when one of the elements of the collection is modified as it is a bit
        /// tricky to detect unmanaged code that modifies the collection under our feet.
        public sealed class TurnToFeatureVectorEnumerator : System.Collections.IEnumerator
          , System.Collections.Generic.IEnumerator<ITurnToFeatureProxy>
        {
            /// <summary>
            /// The vector being walked. Items are fetched through its indexer, so each MoveNext
            /// makes a native call.
            /// </summary>
            private TurnToFeatureVector collectionRef;
            private int currentIndex;
            private object currentObject;
            /// <summary>
            /// The count taken at construction. MoveNext and Reset compare the live count against
            /// it to detect a change in size.
            /// </summary>
            private int currentSize;

            public TurnToFeatureVectorEnumerator(TurnToFeatureVector collection) {
                collectionRef = collection;
                currentIndex = -1;
                currentObject = null;
                currentSize = collectionRef.Count;
            }

            // Type-safe iterator Current
            public ITurnToFeatureProxy Current {
                get {
                    if (currentIndex == -1)
                        throw new System.InvalidOperationException("Enumeration not started.");
                    if (currentIndex > currentSize - 1)
                        throw new System.InvalidOperationException("Enumeration finished.");
                    // MoveNext sets currentObject to null whenever it returns false, so reading
                    // Current after any failed move throws here.
                    if (currentObject == null)
                        throw new System.InvalidOperationException("Collection modified.");
                    return (ITurnToFeatureProxy)currentObject;
                }
            }

            // Type-unsafe IEnumerator.Current
            object System.Collections.IEnumerator.Current {
                get {
                    return Current;
                }
            }

            public bool MoveNext() {
                int size = collectionRef.Count;
                // Both conditions must hold. With a snapshot of 3, an Add during enumeration makes
                // size 4, and the next call returns false even though items remain.
                bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
                if (moveOkay) {
                    currentIndex++;
                    currentObject = collectionRef[currentIndex];
                } else {
                    // Clearing the item here is what makes Current throw after enumeration ends or
                    // after the size changes.
                    currentObject = null;
                }
                return moveOkay;
            }

            /// <summary>
            /// The position is cleared before the size check, so even when this throws, the
            /// enumerator is already back before the first item.
            /// </summary>
            public void Reset() {
                currentIndex = -1;
                currentObject = null;
                if (collectionRef.Count != currentSize) {
                    throw new System.InvalidOperationException("Collection modified.");
                }
            }

            /// <summary>
            /// Only clears the position, leaving the vector and its native handle to their own
            /// Dispose.
            /// </summary>
            public void Dispose() {
                currentIndex = -1;
                currentObject = null;
            }
        }
    }
}
