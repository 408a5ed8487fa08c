namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native vector of calibration parameters.
/// </summary>
public class ICalibrationParameterVector : global::System.Collections.Generic.IEnumerable<ICalibrationParameterProxy>, global::System.Collections.IEnumerable {
  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native vector; wrappers made with false leave
  /// that to the native side.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public ICalibrationParameterVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICalibrationParameterVector obj) {
    // A null vector maps to a zero handle, so native code receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationParameterVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        TorvaDorCommonPINVOKE.delete_ICalibrationParameterVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public ICalibrationParameterProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // The native size is unsigned, and the cast to int gives a negative count for sizes above
      // int.MaxValue.
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<ICalibrationParameterProxy> global::System.Collections.Generic.IEnumerable<ICalibrationParameterProxy>.GetEnumerator() {
    return new ICalibrationParameterVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new ICalibrationParameterVectorEnumerator(this);
  }

  public ICalibrationParameterVectorEnumerator GetEnumerator() {
    return new ICalibrationParameterVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class ICalibrationParameterVectorEnumerator : global::System.Collections.Generic.IEnumerator<ICalibrationParameterProxy>, global::System.IDisposable, global::System.Collections.IEnumerator
  {
    public ICalibrationParameterVectorEnumerator(ICalibrationParameterVector collection) {
      this.collection = collection;
      Reset();
    }

    public ICalibrationParameterProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > collection.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (ICalibrationParameterProxy)currentObject;
      }
    }

    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // Count is read again on every step, so items appended during enumeration are still visited;
      // with size 3 the index runs 0, 1, 2 and the next call returns false.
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
    /// Only resets the position; the vector itself is not released.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }

    private ICalibrationParameterVector collection;
    private int currentIndex;
    private object currentObject;
  }

  public uint size() {
    uint ret = TorvaDorCommonPINVOKE.ICalibrationParameterVector_size(swigCPtr);
    // Native errors are recorded during the call and rethrown here, once it has returned.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ICalibrationParameterProxy getitem(int index) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ICalibrationParameterVector_getitem(swigCPtr, index);
    // The element wrapper does not own its native object, so disposing it leaves the vector's
    // contents intact.
    ICalibrationParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationParameterProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ICalibrationParameterVector() : this(TorvaDorCommonPINVOKE.new_ICalibrationParameterVector(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void Add(ICalibrationParameterProxy x) {
    TorvaDorCommonPINVOKE.ICalibrationParameterVector_Add(swigCPtr, ICalibrationParameterProxy.getCPtr(x));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
