/*
 * Wraps a native vector of calibration results as a read-only .NET collection, where the indexer
 * and Count forward to native getitem and size calls that rethrow any exception the native side
 * left pending. Each wrapper holds a native pointer and an ownership flag, and Dispose (also run
 * by the finalizer) deletes the native vector only when owned, then zeroes the pointer.
 * Enumeration uses a nested enumerator that rereads Count on every MoveNext and fetches items one
 * index at a time.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class ICalibrationResultVector : IEnumerable<ICalibrationResultProxy>, IEnumerable
			{
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native vector; the parameterless constructor sets it, the
  /// pointer constructor takes it from the caller.
  /// </summary>
  protected bool swigCMemOwn;

  public ICalibrationResultVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ICalibrationResultVector obj) {
    // A null wrapper becomes a zero handle, so the native call receives a null pointer instead of
    // failing in C#.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ICalibrationResultVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Once the pointer is zeroed, later calls from user code or the finalizer skip all native
      // work.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ICalibrationResultVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ICalibrationResultProxy this[int index]  {
    get => getitem(index);
  }

  public int Count {
    get => (int)size();
  }

  IEnumerator<ICalibrationResultProxy> IEnumerable<ICalibrationResultProxy>.GetEnumerator() => new ICalibrationResultVectorEnumerator(this);

  IEnumerator IEnumerable.GetEnumerator() => new ICalibrationResultVectorEnumerator(this);

  public ICalibrationResultVectorEnumerator GetEnumerator() {
    return new ICalibrationResultVectorEnumerator(this);
  }
  /* C++ standard iterator emulation */
  public sealed class ICalibrationResultVectorEnumerator :
    IEnumerator<ICalibrationResultProxy>,
    System.Collections.IEnumerator
  {
    private ICalibrationResultVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public ICalibrationResultVectorEnumerator(ICalibrationResultVector collection) {
      collectionRef = collection;
      // Minus one means positioned before the first item, so Current throws until MoveNext
      // succeeds.
      currentIndex = -1;
      currentObject = null;
    }

    public ICalibrationResultProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // A failed MoveNext leaves the index on the last item, so this branch fires only if the
        // vector shrank below the current position.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (ICalibrationResultProxy)currentObject;
      }
    }

    object System.Collections.IEnumerator.Current => Current;

    public bool MoveNext() {
      int size = collectionRef.Count;
      // With Count 3 and index 2, 3 < 3 is false, so the index stays at 2 and false is returned.
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public uint size() {
    uint ret = TorvaDorCommonPINVOKE.ICalibrationResultVector_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ICalibrationResultProxy getitem(int index) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.ICalibrationResultVector_getitem(swigCPtr, index);
    // Items are wrapped without ownership, so disposing one never frees storage inside the vector;
    // a zero pointer becomes null.
    ICalibrationResultProxy ret = (cPtr == IntPtr.Zero) ? null : new ICalibrationResultProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates an empty native vector that this wrapper owns and deletes on Dispose.
  /// </summary>
  public ICalibrationResultVector() : this(TorvaDorCommonPINVOKE.new_ICalibrationResultVector(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
