namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps a native vector of display elements.
/// </summary>
public class DisplayElementVector : global::System.Collections.Generic.IEnumerable<IDisplayElementProxy>, global::System.Collections.IEnumerable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native vector. A non-owning wrapper never frees
  /// it.
  /// </summary>
  public DisplayElementVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(DisplayElementVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DisplayElementVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Only an owning wrapper with a live pointer deletes the native vector. The handle is zeroed
      // either way.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeMethods.delete_DisplayElementVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public IDisplayElementProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<IDisplayElementProxy> global::System.Collections.Generic.IEnumerable<IDisplayElementProxy>.GetEnumerator() {
    return new DisplayElementVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new DisplayElementVectorEnumerator(this);
  }

  public DisplayElementVectorEnumerator GetEnumerator() {
    return new DisplayElementVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class DisplayElementVectorEnumerator : global::System.Collections.Generic.IEnumerator<IDisplayElementProxy>, global::System.IDisposable, global::System.Collections.IEnumerator
  {
    public DisplayElementVectorEnumerator(DisplayElementVector collection) {
      this.collection = collection;
      // Starts before the first element at index -1.
      Reset();
    }

    public IDisplayElementProxy Current {
      get {
        // Before the first MoveNext the index is -1, so Current throws.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > collection.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (IDisplayElementProxy)currentObject;
      }
    }

    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // Count is read from native code on each move, so the bound reflects the vector's size at
      // that moment.
      int size = collection.Count;
      // With 3 elements, MoveNext succeeds for indices 0, 1 and 2 and returns false the fourth
      // time, leaving the index at 2.
      bool moveOkay = (currentIndex + 1 < size) ? true : false;
      if (moveOkay) {
        currentIndex++;
        // The element is fetched once per move and cached, so Current makes no native call.
        currentObject = collection[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    /// <summary>
    /// This only resets the enumerator. The collection is left undisposed.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }

    private DisplayElementVector collection;
    private int currentIndex;
    private object currentObject;
  }

  public uint size() {
    uint ret = NativeMethods.DisplayElementVector_size(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public IDisplayElementProxy getitem(int index) {
    IntPtr cPtr = NativeMethods.DisplayElementVector_getitem(swigCPtr, index);
    // A zero native pointer gives null. Otherwise the wrapper is non-owning, so disposing it
    // leaves the element in the vector untouched.
    IDisplayElementProxy ret = (cPtr == IntPtr.Zero) ? null : new IDisplayElementProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public DisplayElementVector() : this(NativeMethods.new_DisplayElementVector(), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual void Add(IDisplayElementProxy x) {
    NativeMethods.DisplayElementVector_Add(swigCPtr, IDisplayElementProxy.GetHandleRef(x));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

}

}
