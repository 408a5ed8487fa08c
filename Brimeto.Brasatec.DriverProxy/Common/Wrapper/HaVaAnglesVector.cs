namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native vector of horizontal and vertical angle pairs.
/// </summary>
public class HaVaAnglesVector : global::System.Collections.Generic.IEnumerable<HaVaAnglesProxy>, global::System.Collections.IEnumerable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false, the native vector outlives this wrapper.
  /// </summary>
  public HaVaAnglesVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(HaVaAnglesVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~HaVaAnglesVector() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the delete, so repeat calls and the finalizer do nothing more.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        TorvaDorCommonPINVOKE.delete_HaVaAnglesVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public HaVaAnglesProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  /// <summary>
  /// The uint is cast to int, so a size above int.MaxValue would come out negative.
  /// </summary>
  public int Count {
    get {
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<HaVaAnglesProxy> global::System.Collections.Generic.IEnumerable<HaVaAnglesProxy>.GetEnumerator() {
    return new HaVaAnglesVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new HaVaAnglesVectorEnumerator(this);
  }

  public HaVaAnglesVectorEnumerator GetEnumerator() {
    return new HaVaAnglesVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class HaVaAnglesVectorEnumerator : global::System.Collections.Generic.IEnumerator<HaVaAnglesProxy>, global::System.IDisposable, global::System.Collections.IEnumerator
  {
    public HaVaAnglesVectorEnumerator(HaVaAnglesVector collection) {
      this.collection = collection;
      Reset();
    }

    public HaVaAnglesProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // MoveNext stops at the last element, so this fires only if the vector shrank in between.
        if (currentIndex > collection.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        // This returns the element read by MoveNext and does not read it again from the vector.
        return (HaVaAnglesProxy)currentObject;
      }
    }

    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Count is queried natively on each step. An empty vector returns false on the first call.
    /// </summary>
    public bool MoveNext() {
      int size = collection.Count;
      bool moveOkay = (currentIndex + 1 < size) ? true : false;
      if (moveOkay) {
        currentIndex++;
        currentObject = collection[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    /// <summary>
    /// This only resets the position and does not dispose the vector or the current element.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }

    private HaVaAnglesVector collection;
    private int currentIndex;
    private object currentObject;
  }

  public uint size() {
    uint ret = TorvaDorCommonPINVOKE.HaVaAnglesVector_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public HaVaAnglesProxy getitem(int index) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.HaVaAnglesVector_getitem(swigCPtr, index);
    // A zero pointer comes back as null. Otherwise the wrapper does not own the element, so
    // disposing it never frees the native object.
    HaVaAnglesProxy ret = (cPtr == IntPtr.Zero) ? null : new HaVaAnglesProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The new vector starts empty and is owned here, so Dispose or the finalizer frees it.
  /// </summary>
  public HaVaAnglesVector() : this(TorvaDorCommonPINVOKE.new_HaVaAnglesVector(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public void Add(HaVaAnglesProxy x) {
    // A null x reaches the native side as a zero pointer.
    TorvaDorCommonPINVOKE.HaVaAnglesVector_Add(swigCPtr, HaVaAnglesProxy.getCPtr(x));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
