/*
 * Exposes a native list of calibration containers to managed code as a read-only enumerable. Count
 * and the indexer forward through size and getitem to native calls, and the nested enumerator
 * walks indices from zero using only those two members. Dispose or the finalizer frees the native
 * list only when this wrapper owns it. The parameterless constructor creates a list that it owns.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

public class CalibrationContainerVector : IEnumerable<ICalibrationContainerProxy>, IEnumerable {
  /// <summary>
  /// Native pointer to the vector. HandleRef keeps this wrapper reachable during each native call,
  /// so the finalizer cannot free the vector while a call is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector, false for a pointer it only borrows.
  /// </summary>
  protected bool swigCMemOwn;

  public CalibrationContainerVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CalibrationContainerVector obj) {
    // Null maps to a zero handle, so callers can pass a missing vector straight to a native call.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CalibrationContainerVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Ownership is cleared before the delete, so a repeat call from the finalizer or from user
      // code never deletes twice. A zero or borrowed handle is simply dropped.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        TorvaDorCommonPINVOKE.delete_CalibrationContainerVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public ICalibrationContainerProxy this[int index]  {
    get {
      return getitem(index);
    }
  } 

  public int Count {
    get {
      // The native size is unsigned. In an unchecked context a size above int.MaxValue becomes
      // negative, and MoveNext then stops at once.
      return (int)size();
    }
  }

  IEnumerator<ICalibrationContainerProxy> IEnumerable<ICalibrationContainerProxy>.GetEnumerator() {
    return new CalibrationContainerVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new CalibrationContainerVectorEnumerator(this);
  }

  public CalibrationContainerVectorEnumerator GetEnumerator() {
    return new CalibrationContainerVectorEnumerator(this);
  }

  public sealed class CalibrationContainerVectorEnumerator : IEnumerator<ICalibrationContainerProxy>
  {
    private CalibrationContainerVector collectionRef;
    private int currentIndex;
    /// <summary>
    /// Holds the element fetched by the last successful MoveNext, so Current returns it without a
    /// second native call.
    /// </summary>
    private object currentObject;

    public CalibrationContainerVectorEnumerator(CalibrationContainerVector collection)
    {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }
    public ICalibrationContainerProxy Current
    {
      get
      {
        // After MoveNext returns false the index stays on the last element. For example, with
        // Count 2 it goes 0, 1 and then stays 1. The second check therefore fires only if the
        // vector has shrunk since that element was fetched.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (ICalibrationContainerProxy)currentObject;
      }
    }

    object System.Collections.IEnumerator.Current
    {
      get { return Current; }
    }

    public bool MoveNext()
    {
      // Count is read again on every step, so each move costs a native size call, and a vector
      // that grows during enumeration is walked further.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay)
      {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset()
    {
      currentIndex = -1;
      currentObject = null;
    }

    public void Dispose()
    {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public uint size() {
    uint ret = TorvaDorCommonPINVOKE.CalibrationContainerVector_size(swigCPtr);
    // Errors on the native side are not returned. This check rethrows a pending one as a managed
    // exception.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ICalibrationContainerProxy getitem(int index) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.CalibrationContainerVector_getitem(swigCPtr, index);
    // Each element is wrapped as non-owning, so disposing or finalizing it leaves the native
    // element alone. A zero pointer yields null instead of a wrapper.
    ICalibrationContainerProxy ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationContainerProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates a fresh native vector that this wrapper owns and deletes on Dispose.
  /// </summary>
  public CalibrationContainerVector() : this(TorvaDorCommonPINVOKE.new_CalibrationContainerVector(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
