/*
 * Exposes a native vector of IStatusLightConfigurationProxy items as a .NET IList. Each operation
 * passes swigCPtr to a NativeMethods call and then rethrows any exception the native side left
 * pending. Items read back are wrapped without ownership, while vectors returned by GetRange and
 * Repeat are owned by their new wrapper and deleted on Dispose. The nested enumerator records the
 * count when it is created and stops once the size differs from that record.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using AutolockCalibrationBridge;

public class StatusLightConfigurationVector : global::System.IDisposable, global::System.Collections.IEnumerable, global::System.Collections.Generic.IList<IStatusLightConfigurationProxy>, global::System.Collections.Generic.ICollection<IStatusLightConfigurationProxy>, global::System.Collections.Generic.IEnumerable<IStatusLightConfigurationProxy>
{
  /// <summary>
  /// Handle to the native vector; it becomes the zero handle after Dispose.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native vector; clearing it first keeps the delete from running
  /// twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal StatusLightConfigurationVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null vector yields a zero handle, which is what AddRange, InsertRange, SetRange and the copy
  /// constructor pass on for a null argument.
  /// </summary>
  internal static HandleRef GetCPtr(StatusLightConfigurationVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~StatusLightConfigurationVector() {
    Dispose();
  }

  /// <summary>
  /// Same pattern as the other wrappers: lock, delete only when owned, zero the handle, then
  /// suppress finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.CSharp_delete_StatusLightConfigurationVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

// Constructor to convert C# collection to C++ Vector.
public StatusLightConfigurationVector(global::System.Collections.ICollection c) : this() {
  // The default constructor has already created an empty owned native vector before this check
  // runs.
  if (c == null)
    throw new global::System.ArgumentNullException("c");
  // The foreach casts each element, so a collection holding any other type throws
  // InvalidCastException partway through, after the earlier items were added.
  foreach (IStatusLightConfigurationProxy element in c) {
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
/// Both accessors take the index to the native side without checking it here; the getter returns a
/// wrapper that does not own the item.
/// </summary>
public IStatusLightConfigurationProxy this[int index]  {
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
  // Capacity cannot drop below the current size; for example, with 5 items, setting 3 throws and
  // setting 10 reserves room for 10.
  set {
    if (value < size())
      throw new ArgumentOutOfRangeException("Capacity");
    reserve((uint)value);
  }
}

public int Count {
  get {
    // The native size is unsigned and is cast to int here.
    return (int)size();
  }
}

public bool IsSynchronized {
  get {
    return false;
  }
}

public void CopyTo(IStatusLightConfigurationProxy[] array)
{
  CopyTo(0, array, 0, this.Count);
}

public void CopyTo(IStatusLightConfigurationProxy[] array, int arrayIndex)
{
  CopyTo(0, array, arrayIndex, this.Count);
}

/// <summary>
/// Copies count items starting at vector position index into array starting at arrayIndex, after
/// checking every bound.
/// </summary>
public void CopyTo(int index, IStatusLightConfigurationProxy[] array, int arrayIndex, int count)
{
  if (array == null)
    throw new global::System.ArgumentNullException("array");
  if (index < 0)
    throw new global::System.ArgumentOutOfRangeException("index", "Value is less than zero");
  if (arrayIndex < 0)
    throw new global::System.ArgumentOutOfRangeException("arrayIndex", "Value is less than zero");
  if (count < 0)
    throw new global::System.ArgumentOutOfRangeException("count", "Value is less than zero");
  if (array.Rank > 1)
    throw new global::System.ArgumentException("Multi dimensional array.", "array");
  // Example: with Count 4, index 2 and count 3, 2+3 is 5, which exceeds 4, so the call throws
  // before anything is copied.
  if (index+count > this.Count || arrayIndex+count > array.Length)
    throw new global::System.ArgumentException("Number of elements to copy is too large.");
  // Uses getitemcopy rather than the indexer, and SetValue stores each element into the array.
  for (int i=0; i<count; i++)
    array.SetValue(getitemcopy(index+i), arrayIndex+i);
}

  #region IEnumerable<IStatusLightConfigurationProxy> Members

  IEnumerator<IStatusLightConfigurationProxy> IEnumerable<IStatusLightConfigurationProxy>.GetEnumerator() {
    return new StatusLightConfigurationVectorEnumerator(this);
  }

  #endregion

  #region IEnumerable Members

  IEnumerator IEnumerable.GetEnumerator() {
    return new StatusLightConfigurationVectorEnumerator(this);
  }

  #endregion

  /// <summary>
  /// Returns the concrete enumerator type, so foreach over a variable of this class binds here
  /// instead of to the interface methods.
  /// </summary>
  public StatusLightConfigurationVectorEnumerator GetEnumerator() {
    return new StatusLightConfigurationVectorEnumerator(this);
  }

  #region StatusLightConfigurationVectorEnumerator

  /// <summary>
  /// Enumerator 
  /// </summary>
  public sealed class StatusLightConfigurationVectorEnumerator : global::System.Collections.IEnumerator, global::System.Collections.Generic.IEnumerator<IStatusLightConfigurationProxy>
  {
    /// <summary>
    /// The vector being walked; its Count is read again on every MoveNext.
    /// </summary>
    private StatusLightConfigurationVector collectionRef;
    /// <summary>
    /// Starts at -1, which means before the first item; Current throws in that state.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// The item fetched by the last successful MoveNext; null after a failed move, a Reset or a
    /// Dispose.
    /// </summary>
    private object currentObject;
    /// <summary>
    /// Count recorded at creation; a later size change ends the enumeration.
    /// </summary>
    private int currentSize;

    /// <summary>
    /// Construct an enumerator for the specified collection object
    /// </summary>
    public StatusLightConfigurationVectorEnumerator(StatusLightConfigurationVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
      currentSize = collectionRef.Count;
    }

    // Type-safe Current
    public IStatusLightConfigurationProxy Current {
      get {
        if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        // An index past the recorded last position means the enumeration has finished.
        if (currentIndex > currentSize - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        if (currentObject == null)
          throw new System.InvalidOperationException("Collection modified.");
        return (IStatusLightConfigurationProxy)currentObject;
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
      // Moving needs a next index and an unchanged size. Example: with 3 items recorded and
      // currentIndex 2, 3 < 3 is false, so it stops; after an Add makes the size 4, size ==
      // currentSize is false, so it also stops.
      bool moveOkay = (currentIndex+1 < size) && (size == currentSize);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      } else {
        // Clearing the item makes Current throw after a failed move.
        currentObject = null;
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
      // The position is reset before the size check, so the enumerator is rewound even when this
      // throws.
      if (collectionRef.Count != currentSize) {
        throw new System.InvalidOperationException("Collection modified.");
      }
    }

    /// <summary>
    /// Only clears the position; the vector itself is not disposed.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  #endregion

  public void Clear() {
    NativeMethods.CSharp_StatusLightConfigurationVector_Clear(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  /// <summary>
  /// The item is passed to the native side by pointer; a null item passes a zero pointer.
  /// </summary>
  public void Add(IStatusLightConfigurationProxy x) {
    NativeMethods.CSharp_StatusLightConfigurationVector_Add(swigCPtr, IStatusLightConfigurationProxy.GetCPtr(x));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  /// <summary>
  /// The private size, capacity and reserve use native unsigned counts; the public Count and
  /// Capacity cast them to int.
  /// </summary>
  private uint size() {
    uint ret = NativeMethods.CSharp_StatusLightConfigurationVector_size(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  private uint capacity() {
    uint ret = NativeMethods.CSharp_StatusLightConfigurationVector_capacity(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  private void reserve(uint n) {
    NativeMethods.CSharp_StatusLightConfigurationVector_reserve(swigCPtr, n);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  /// <summary>
  /// Creates an empty native vector owned by this wrapper; the collection constructor chains
  /// through it.
  /// </summary>
  public StatusLightConfigurationVector() : this(NativeMethods.CSharp_new_StatusLightConfigurationVector__SWIG_0(), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  /// <summary>
  /// Builds a new owned native vector from other's handle, so the two wrappers refer to separate
  /// native objects.
  /// </summary>
  public StatusLightConfigurationVector(StatusLightConfigurationVector other) : this(NativeMethods.CSharp_new_StatusLightConfigurationVector__SWIG_1(StatusLightConfigurationVector.GetCPtr(other)), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  /// <summary>
  /// The int goes straight to the native constructor; this wrapper owns the result.
  /// </summary>
  public StatusLightConfigurationVector(int capacity) : this(NativeMethods.CSharp_new_StatusLightConfigurationVector__SWIG_2(capacity), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  /// <summary>
  /// Like getitem, it wraps the returned pointer with cMemoryOwn false, so the wrapper never
  /// deletes the item; a zero pointer becomes null.
  /// </summary>
  private IStatusLightConfigurationProxy getitemcopy(int index) {
    IntPtr cPtr = NativeMethods.CSharp_StatusLightConfigurationVector_getitemcopy(swigCPtr, index);
    IStatusLightConfigurationProxy ret = (cPtr == IntPtr.Zero) ? null : new IStatusLightConfigurationProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  private IStatusLightConfigurationProxy getitem(int index) {
    IntPtr cPtr = NativeMethods.CSharp_StatusLightConfigurationVector_getitem(swigCPtr, index);
    IStatusLightConfigurationProxy ret = (cPtr == IntPtr.Zero) ? null : new IStatusLightConfigurationProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Writes val's pointer at index; a null val passes a zero pointer.
  /// </summary>
  private void setitem(int index, IStatusLightConfigurationProxy val) {
    NativeMethods.CSharp_StatusLightConfigurationVector_setitem(swigCPtr, index, IStatusLightConfigurationProxy.GetCPtr(val));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  /// <summary>
  /// Appends values' items on the native side; values stays separate from this vector.
  /// </summary>
  public void AddRange(StatusLightConfigurationVector values) {
    NativeMethods.CSharp_StatusLightConfigurationVector_AddRange(swigCPtr, StatusLightConfigurationVector.GetCPtr(values));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  /// <summary>
  /// The range comes back as a new native vector owned by the returned wrapper; a zero pointer
  /// yields null.
  /// </summary>
  public StatusLightConfigurationVector GetRange(int index, int count) {
    IntPtr cPtr = NativeMethods.CSharp_StatusLightConfigurationVector_GetRange(swigCPtr, index, count);
    StatusLightConfigurationVector ret = (cPtr == IntPtr.Zero) ? null : new StatusLightConfigurationVector(cPtr, true);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public void Insert(int index, IStatusLightConfigurationProxy x) {
    NativeMethods.CSharp_StatusLightConfigurationVector_Insert(swigCPtr, index, IStatusLightConfigurationProxy.GetCPtr(x));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public void InsertRange(int index, StatusLightConfigurationVector values) {
    NativeMethods.CSharp_StatusLightConfigurationVector_InsertRange(swigCPtr, index, StatusLightConfigurationVector.GetCPtr(values));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public void RemoveAt(int index) {
    NativeMethods.CSharp_StatusLightConfigurationVector_RemoveAt(swigCPtr, index);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public void RemoveRange(int index, int count) {
    NativeMethods.CSharp_StatusLightConfigurationVector_RemoveRange(swigCPtr, index, count);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  /// <summary>
  /// Static: builds a new owned vector holding value count times, with no existing vector involved.
  /// </summary>
  public static StatusLightConfigurationVector Repeat(IStatusLightConfigurationProxy value, int count) {
    IntPtr cPtr = NativeMethods.CSharp_StatusLightConfigurationVector_Repeat(IStatusLightConfigurationProxy.GetCPtr(value), count);
    StatusLightConfigurationVector ret = (cPtr == IntPtr.Zero) ? null : new StatusLightConfigurationVector(cPtr, true);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public void Reverse() {
    NativeMethods.CSharp_StatusLightConfigurationVector_Reverse__SWIG_0(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  /// <summary>
  /// Reverses only count items starting at index; the range is checked, if at all, on the native
  /// side.
  /// </summary>
  public void Reverse(int index, int count) {
    NativeMethods.CSharp_StatusLightConfigurationVector_Reverse__SWIG_1(swigCPtr, index, count);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  /// <summary>
  /// Overwrites items starting at index with those of values.
  /// </summary>
  public void SetRange(int index, StatusLightConfigurationVector values) {
    NativeMethods.CSharp_StatusLightConfigurationVector_SetRange(swigCPtr, index, StatusLightConfigurationVector.GetCPtr(values));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  /// <summary>
  /// Contains, IndexOf, LastIndexOf and Remove all send the item's pointer and leave the matching
  /// to the native side.
  /// </summary>
  public bool Contains(IStatusLightConfigurationProxy value) {
    bool ret = NativeMethods.CSharp_StatusLightConfigurationVector_Contains(swigCPtr, IStatusLightConfigurationProxy.GetCPtr(value));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public int IndexOf(IStatusLightConfigurationProxy value) {
    int ret = NativeMethods.CSharp_StatusLightConfigurationVector_IndexOf(swigCPtr, IStatusLightConfigurationProxy.GetCPtr(value));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public int LastIndexOf(IStatusLightConfigurationProxy value) {
    int ret = NativeMethods.CSharp_StatusLightConfigurationVector_LastIndexOf(swigCPtr, IStatusLightConfigurationProxy.GetCPtr(value));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The bool reports whether the native side removed an item.
  /// </summary>
  public bool Remove(IStatusLightConfigurationProxy value) {
    bool ret = NativeMethods.CSharp_StatusLightConfigurationVector_Remove(swigCPtr, IStatusLightConfigurationProxy.GetCPtr(value));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
