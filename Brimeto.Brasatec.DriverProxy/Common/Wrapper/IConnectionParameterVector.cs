namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native vector of connection parameters.
/// </summary>
public class IConnectionParameterVector : global::System.Collections.Generic.IEnumerable<IConnectionParameterProxy>, global::System.Collections.IEnumerable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public IConnectionParameterVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IConnectionParameterVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IConnectionParameterVector() {
    Dispose();
  }

  /// <summary>
  /// The native vector is deleted only when owned, but the handle is zeroed either way, so any
  /// later call passes a zero pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        TorvaDorCommonPINVOKE.delete_IConnectionParameterVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Read-only; each access builds a new non-owning wrapper, so two reads of the same index give
  /// distinct but Equal-less objects.
  /// </summary>
  public IConnectionParameterProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // The native size is unsigned and is cast to int here.
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<IConnectionParameterProxy> global::System.Collections.Generic.IEnumerable<IConnectionParameterProxy>.GetEnumerator() {
    return new IConnectionParameterVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new IConnectionParameterVectorEnumerator(this);
  }

  public IConnectionParameterVectorEnumerator GetEnumerator() {
    return new IConnectionParameterVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class IConnectionParameterVectorEnumerator : global::System.Collections.Generic.IEnumerator<IConnectionParameterProxy>, global::System.IDisposable, global::System.Collections.IEnumerator
  {
    public IConnectionParameterVectorEnumerator(IConnectionParameterVector collection) {
      this.collection = collection;
      Reset();
    }

    public IConnectionParameterProxy Current {
      get {
        // Throws before the first MoveNext and after the last item; the end check reads the live
        // Count.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > collection.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (IConnectionParameterProxy)currentObject;
      }
    }

    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // Count is read on every step, so items added during enumeration are still visited.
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
    /// Disposing only rewinds the enumerator; the vector itself is left alone.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }

    private IConnectionParameterVector collection;
    private int currentIndex;
    private object currentObject;
  }

  public uint size() {
    uint ret = TorvaDorCommonPINVOKE.IConnectionParameterVector_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public IConnectionParameterProxy getitem(int index) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IConnectionParameterVector_getitem(swigCPtr, index);
    // A zero pointer gives null; otherwise the element wrapper does not own the native element.
    IConnectionParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new IConnectionParameterProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The parameterless constructor creates an owned native vector, deleted by Dispose.
  /// </summary>
  public IConnectionParameterVector() : this(TorvaDorCommonPINVOKE.new_IConnectionParameterVector(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Add(IConnectionParameterProxy x) {
    // getCPtr turns a null argument into a zero pointer, so null reaches native code rather than
    // failing here.
    TorvaDorCommonPINVOKE.IConnectionParameterVector_Add(swigCPtr, IConnectionParameterProxy.getCPtr(x));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
