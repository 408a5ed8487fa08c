/*
 * Wraps a native vector of capture-parameter proxies as a .NET list, so managed code can read,
 * change and enumerate it while the elements stay in native memory. Every operation forwards the
 * handle in swigCPtr to a native function, then checks the pending native error state and throws
 * the retrieved exception if one is set. Ownership of the native vector is held by swigCMemOwn,
 * and Dispose (or the finalizer) deletes it only when that flag is set. Element proxies handed out
 * by the indexer, the enumerator and CopyTo never own their native item, while vectors returned by
 * GetRange and Repeat own theirs.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
    using System;
    using System.Runtime.InteropServices;
    using System.Collections;
    using System.Collections.Generic;

    public class ICaptureParameterVector : System.IDisposable, System.Collections.IEnumerable, System.Collections.Generic.IList<ICaptureParameterProxy>, System.Collections.Generic.ICollection<ICaptureParameterProxy>, System.Collections.Generic.IEnumerable<ICaptureParameterProxy> {
      /// <summary>
      /// Native address of the vector; HandleRef keeps this wrapper from being collected while a
      /// native call that uses the handle is still running.
      /// </summary>
      private System.Runtime.InteropServices.HandleRef swigCPtr;
      /// <summary>
      /// When true, Dispose deletes the native vector; it is cleared before the delete so a second
      /// Dispose cannot delete it twice.
      /// </summary>
      protected bool swigCMemOwn;

      /// <summary>
      /// Wraps an existing native vector without copying it; cMemoryOwn decides whether this
      /// wrapper frees it later.
      /// </summary>
      internal ICaptureParameterVector(System.IntPtr cPtr, bool cMemoryOwn) {
        swigCMemOwn = cMemoryOwn;
        swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
      }

      /// <summary>
      /// A null wrapper maps to a zero handle, so callers can pass null straight through to native
      /// functions.
      /// </summary>
      internal static System.Runtime.InteropServices.HandleRef GetCPtr(ICaptureParameterVector obj) {
        return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
      }

      ~ICaptureParameterVector() {
        Dispose();
      }

      /// <summary>
      /// The lock and the zero-handle check make repeated or concurrent calls harmless: after the
      /// first call the handle is zero and nothing is deleted again. A non-owning wrapper only
      /// drops its handle.
      /// </summary>
      public virtual void Dispose() {
        lock(this) {
          if(swigCPtr.Handle != System.IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              global::ImagingProperties.NativeMethods.delete_ICaptureParameterVector(swigCPtr);
            }
            swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
          }
          System.GC.SuppressFinalize(this);
        }
      }

      /// <summary>
      /// The chained default constructor creates the empty native vector first, and then each
      /// element is appended with Add. An element that is not an ICaptureParameterProxy fails the
      /// foreach cast with InvalidCastException.
      /// </summary>
      public ICaptureParameterVector(System.Collections.ICollection c) : this() {
        if (c == null)
          throw new System.ArgumentNullException("c");
        foreach (ICaptureParameterProxy element in c) {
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

      public ICaptureParameterProxy this[int index]  {
        get {
          return getitem(index);
        }
        set {
          setitem(index, value);
        }
      }

      /// <summary>
      /// Capacity is read from and reserved in the native vector; the setter rejects values below
      /// Count, e.g. with Count 5, setting 3 throws while setting 10 reserves 10. A negative value
      /// also throws, because the int-to-uint comparison is done in long.
      /// </summary>
      public int Capacity {
        get {
          return (int)capacity();
        }
        set {
          if (value < size())
            throw new System.ArgumentOutOfRangeException("Capacity");
          reserve((uint)value);
        }
      }

      /// <summary>
      /// The native size is unsigned and is cast to int here.
      /// </summary>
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

      /// <summary>
      /// Copies the whole vector to the start of array.
      /// </summary>
      public void CopyTo(ICaptureParameterProxy[] array)
      {
        CopyTo(0, array, 0, this.Count);
      }

      public void CopyTo(ICaptureParameterProxy[] array, int arrayIndex)
      {
        CopyTo(0, array, arrayIndex, this.Count);
      }

      /// <summary>
      /// Copies count elements starting at index into array at arrayIndex. With Count 4, index 1
      /// and count 3 pass the check (1+3 = 4), but count 4 throws (1+4 = 5 &gt; 4). All checks run
      /// before anything is written, so a rejected call leaves array untouched.
      /// </summary>
      public void CopyTo(int index, ICaptureParameterProxy[] array, int arrayIndex, int count)
      {
        if (array == null)
          throw new System.ArgumentNullException("array");
        if (index < 0)
          throw new System.ArgumentOutOfRangeException("index", "Value is less than zero");
        if (arrayIndex < 0)
          throw new System.ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
        if (count < 0)
          throw new System.ArgumentOutOfRangeException("count", "Value is less than zero");
        if (array.Rank > 1)
          throw new System.ArgumentException("Multi dimensional array.", "array");
        if (index+count > this.Count || arrayIndex+count > array.Length)
          throw new System.ArgumentException("Number of elements to copy is too large.");
        // Items come from getitemcopy, each wrapped as a non-owning proxy.
        for (int i=0; i<count; i++)
          array.SetValue(getitemcopy(index+i), arrayIndex+i);
      }

      /// <summary>
      /// All three GetEnumerator overloads return the same enumerator type; foreach on the concrete
      /// type binds to the public, strongly typed one.
      /// </summary>
      System.Collections.Generic.IEnumerator<ICaptureParameterProxy> System.Collections.Generic.IEnumerable<ICaptureParameterProxy>.GetEnumerator() {
        return new ICaptureParameterVectorEnumerator(this);
      }

      System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
        return new ICaptureParameterVectorEnumerator(this);
      }

      public ICaptureParameterVector.ICaptureParameterVectorEnumerator GetEnumerator() {
        return new ICaptureParameterVectorEnumerator(this);
      }

      // Type-safe enumerator
      /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
      /// whenever the collection is modified. This has been done for changes in the size of the
      /// collection but not when one of the elements of the collection is modified as it is a bit
      /// tricky to detect unmanaged code that modifies the collection under our feet.
      public sealed class ICaptureParameterVectorEnumerator : System.Collections.IEnumerator, System.Collections.Generic.IEnumerator<ICaptureParameterProxy>, System.IDisposable
      {
        /// <summary>
        /// The enumerated vector; the enumerator never changes it.
        /// </summary>
        private ICaptureParameterVector collectionRef;
        /// <summary>
        /// -1 before the first MoveNext and after Reset or Dispose.
        /// </summary>
        private int currentIndex;
        /// <summary>
        /// Null whenever there is no valid current item, which Current reports as an error.
        /// </summary>
        private object currentObject;
        /// <summary>
        /// Count taken when the enumerator was built. A later size change stops the enumeration,
        /// but replacing an element in place does not.
        /// </summary>
        private int currentSize;

        public ICaptureParameterVectorEnumerator(ICaptureParameterVector collection) {
          collectionRef = collection;
          currentIndex = -1;
          currentObject = null;
          currentSize = collectionRef.Count;
        }

        // Type-safe iterator Current
        public ICaptureParameterProxy Current {
          get {
            if (currentIndex == -1)
              throw new System.InvalidOperationException("Enumeration not started.");
            if (currentIndex > currentSize - 1)
              throw new System.InvalidOperationException("Enumeration finished.");
            if (currentObject == null)
              throw new System.InvalidOperationException("Collection modified.");
            return (ICaptureParameterProxy)currentObject;
          }
        }

        // Type-unsafe IEnumerator.Current
        object System.Collections.IEnumerator.Current {
          get {
            return Current;
          }
        }

        /// <summary>
        /// Advances only while a next index exists and the count still equals the snapshot. With a
        /// snapshot of 3, an Add that makes the count 4 makes every later call return false.
        /// </summary>
        public bool MoveNext() {
          int size = collectionRef.Count;
          bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
          if (moveOkay) {
            currentIndex++;
            // Reads through the indexer, so the item is a non-owning proxy from getitem.
            currentObject = collectionRef[currentIndex];
          } else {
            currentObject = null;
          }
          return moveOkay;
        }

        /// <summary>
        /// The index and object are cleared before the count check, so the enumerator is rewound
        /// even when this throws. The snapshot is not refreshed, so after a size change MoveNext
        /// keeps returning false.
        /// </summary>
        public void Reset() {
          currentIndex = -1;
          currentObject = null;
          if (collectionRef.Count != currentSize) {
            throw new System.InvalidOperationException("Collection modified.");
          }
        }

        /// <summary>
        /// Only rewinds the enumerator; the vector and its handle are left alone.
        /// </summary>
        public void Dispose() {
            currentIndex = -1;
            currentObject = null;
        }
      }

      public void Clear() {
        global::ImagingProperties.NativeMethods.ICaptureParameterVector_Clear(swigCPtr);
        if (global::ImagingProperties.NativeMethods.ErrorState.Pending) {
          throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
        }
      }

      /// <summary>
      /// Passes the proxy's handle; a null proxy is passed as a zero handle.
      /// </summary>
      public void Add(ICaptureParameterProxy x) {
        global::ImagingProperties.NativeMethods.ICaptureParameterVector_Add(swigCPtr, ICaptureParameterProxy.GetCPtr(x));
        if (global::ImagingProperties.NativeMethods.ErrorState.Pending) {
          throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
        }
      }

      /// <summary>
      /// Private unsigned size behind Count and the Capacity check.
      /// </summary>
      private uint size() {
        uint ret = global::ImagingProperties.NativeMethods.ICaptureParameterVector_size(swigCPtr);
        if (global::ImagingProperties.NativeMethods.ErrorState.Pending) {
          throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
        }
        return ret;
      }

      private uint capacity() {
        uint ret = global::ImagingProperties.NativeMethods.ICaptureParameterVector_capacity(swigCPtr);
        if (global::ImagingProperties.NativeMethods.ErrorState.Pending) {
          throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
        }
        return ret;
      }

      private void reserve(uint n) {
        global::ImagingProperties.NativeMethods.ICaptureParameterVector_reserve(swigCPtr, n);
        if (global::ImagingProperties.NativeMethods.ErrorState.Pending) {
          throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
        }
      }

      /// <summary>
      /// Creates an empty native vector that this wrapper owns. The native error check runs only
      /// after the pointer has been wrapped.
      /// </summary>
      public ICaptureParameterVector() : this(global::ImagingProperties.NativeMethods.new_ICaptureParameterVector__SWIG_0(), true) {
        if (global::ImagingProperties.NativeMethods.ErrorState.Pending) {
          throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
        }
      }

      /// <summary>
      /// Asks native code for a copy of other that this wrapper owns; a null other is passed as a
      /// zero handle.
      /// </summary>
      public ICaptureParameterVector(ICaptureParameterVector other) : this(global::ImagingProperties.NativeMethods.new_ICaptureParameterVector__SWIG_1(ICaptureParameterVector.GetCPtr(other)), true) {
        if (global::ImagingProperties.NativeMethods.ErrorState.Pending) {
          throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
        }
      }

      /// <summary>
      /// Creates an owned native vector with capacity as its starting capacity.
      /// </summary>
      public ICaptureParameterVector(int capacity) : this(global::ImagingProperties.NativeMethods.new_ICaptureParameterVector__SWIG_2(capacity), true) {
        if (global::ImagingProperties.NativeMethods.ErrorState.Pending) {
          throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
        }
      }

      /// <summary>
      /// Used by CopyTo. The proxy does not own the native item, so disposing it never frees that
      /// item, and a zero pointer comes back as null.
      /// </summary>
      private ICaptureParameterProxy getitemcopy(int x) {
        System.IntPtr cPtr = global::ImagingProperties.NativeMethods.ICaptureParameterVector_getitemcopy(swigCPtr, x);
        ICaptureParameterProxy ret = (cPtr == System.IntPtr.Zero) ? null : new ICaptureParameterProxy(cPtr, false);
        if (global::ImagingProperties.NativeMethods.ErrorState.Pending) {
          throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
        }
        return ret;
      }

      /// <summary>
      /// Used by the indexer and therefore by the enumerator. It is wrapped without ownership like
      /// getitemcopy, and a zero pointer yields null.
      /// </summary>
      private ICaptureParameterProxy getitem(int y) {
        System.IntPtr cPtr = global::ImagingProperties.NativeMethods.ICaptureParameterVector_getitem(swigCPtr, y);
        ICaptureParameterProxy ret = (cPtr == System.IntPtr.Zero) ? null : new ICaptureParameterProxy(cPtr, false);
        if (global::ImagingProperties.NativeMethods.ErrorState.Pending) {
          throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
        }
        return ret;
      }

      private void setitem(int index, ICaptureParameterProxy val) {
        global::ImagingProperties.NativeMethods.ICaptureParameterVector_setitem(swigCPtr, index, ICaptureParameterProxy.GetCPtr(val));
        if (global::ImagingProperties.NativeMethods.ErrorState.Pending) {
          throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
        }
      }

      /// <summary>
      /// Appends the elements of values in native code; a null values is passed as a zero handle.
      /// </summary>
      public void AddRange(ICaptureParameterVector values) {
        global::ImagingProperties.NativeMethods.ICaptureParameterVector_AddRange(swigCPtr, ICaptureParameterVector.GetCPtr(values));
        if (global::ImagingProperties.NativeMethods.ErrorState.Pending) {
          throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
        }
      }

      /// <summary>
      /// Returns a new native vector that the caller owns, so disposing the result frees it. A zero
      /// pointer gives null instead of a wrapper.
      /// </summary>
      public ICaptureParameterVector GetRange(int index, int count) {
        System.IntPtr cPtr = global::ImagingProperties.NativeMethods.ICaptureParameterVector_GetRange(swigCPtr, index, count);
        ICaptureParameterVector ret = (cPtr == System.IntPtr.Zero) ? null : new ICaptureParameterVector(cPtr, true);
        if (global::ImagingProperties.NativeMethods.ErrorState.Pending) {
          throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
        }
        return ret;
      }

      /// <summary>
      /// Insertion and index checks happen in native code, and any failure surfaces through the
      /// pending error state.
      /// </summary>
      public void Insert(int index, ICaptureParameterProxy x) {
        global::ImagingProperties.NativeMethods.ICaptureParameterVector_Insert(swigCPtr, index, ICaptureParameterProxy.GetCPtr(x));
        if (global::ImagingProperties.NativeMethods.ErrorState.Pending) {
          throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
        }
      }

      public void InsertRange(int index, ICaptureParameterVector values) {
        global::ImagingProperties.NativeMethods.ICaptureParameterVector_InsertRange(swigCPtr, index, ICaptureParameterVector.GetCPtr(values));
        if (global::ImagingProperties.NativeMethods.ErrorState.Pending) {
          throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
        }
      }

      public void RemoveAt(int index) {
        global::ImagingProperties.NativeMethods.ICaptureParameterVector_RemoveAt(swigCPtr, index);
        if (global::ImagingProperties.NativeMethods.ErrorState.Pending) {
          throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
        }
      }

      /// <summary>
      /// Removes count elements starting at index in native code.
      /// </summary>
      public void RemoveRange(int index, int count) {
        global::ImagingProperties.NativeMethods.ICaptureParameterVector_RemoveRange(swigCPtr, index, count);
        if (global::ImagingProperties.NativeMethods.ErrorState.Pending) {
          throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
        }
      }

      /// <summary>
      /// Builds a new owned vector holding count copies of value; a zero result pointer gives null.
      /// </summary>
      public static ICaptureParameterVector Repeat(ICaptureParameterProxy value, int count) {
        System.IntPtr cPtr = global::ImagingProperties.NativeMethods.ICaptureParameterVector_Repeat(ICaptureParameterProxy.GetCPtr(value), count);
        ICaptureParameterVector ret = (cPtr == System.IntPtr.Zero) ? null : new ICaptureParameterVector(cPtr, true);
        if (global::ImagingProperties.NativeMethods.ErrorState.Pending) {
          throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
        }
        return ret;
      }

      public void Reverse() {
        global::ImagingProperties.NativeMethods.ICaptureParameterVector_Reverse__SWIG_0(swigCPtr);
        if (global::ImagingProperties.NativeMethods.ErrorState.Pending) {
          throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
        }
      }

      /// <summary>
      /// Reverses only the count elements that start at index.
      /// </summary>
      public void Reverse(int index, int count) {
        global::ImagingProperties.NativeMethods.ICaptureParameterVector_Reverse__SWIG_1(swigCPtr, index, count);
        if (global::ImagingProperties.NativeMethods.ErrorState.Pending) {
          throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
        }
      }

      /// <summary>
      /// Overwrites elements from index onward with those of values, in native code.
      /// </summary>
      public void SetRange(int index, ICaptureParameterVector values) {
        global::ImagingProperties.NativeMethods.ICaptureParameterVector_SetRange(swigCPtr, index, ICaptureParameterVector.GetCPtr(values));
        if (global::ImagingProperties.NativeMethods.ErrorState.Pending) {
          throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
        }
      }

      /// <summary>
      /// The comparison is done in native code on the handle passed in, not through managed Equals.
      /// </summary>
      public bool Contains(ICaptureParameterProxy value) {
        bool ret = global::ImagingProperties.NativeMethods.ICaptureParameterVector_Contains(swigCPtr, ICaptureParameterProxy.GetCPtr(value));
        if (global::ImagingProperties.NativeMethods.ErrorState.Pending) {
          throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
        }
        return ret;
      }

      /// <summary>
      /// The result comes straight from native code; LastIndexOf below works the same way.
      /// </summary>
      public int IndexOf(ICaptureParameterProxy value) {
        int ret = global::ImagingProperties.NativeMethods.ICaptureParameterVector_IndexOf(swigCPtr, ICaptureParameterProxy.GetCPtr(value));
        if (global::ImagingProperties.NativeMethods.ErrorState.Pending) {
          throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
        }
        return ret;
      }

      public int LastIndexOf(ICaptureParameterProxy value) {
        int ret = global::ImagingProperties.NativeMethods.ICaptureParameterVector_LastIndexOf(swigCPtr, ICaptureParameterProxy.GetCPtr(value));
        if (global::ImagingProperties.NativeMethods.ErrorState.Pending) {
          throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
        }
        return ret;
      }

      /// <summary>
      /// Returns the native result telling whether an element was removed.
      /// </summary>
      public bool Remove(ICaptureParameterProxy value) {
        bool ret = global::ImagingProperties.NativeMethods.ICaptureParameterVector_Remove(swigCPtr, ICaptureParameterProxy.GetCPtr(value));
        if (global::ImagingProperties.NativeMethods.ErrorState.Pending) {
          throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
        }
        return ret;
      }

    }
}
