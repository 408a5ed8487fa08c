namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps a native vector of working modes.
/// </summary>
public class WorkingModeVector : global::System.Collections.Generic.IEnumerable<WorkingModeProxy>, global::System.Collections.IEnumerable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn controls whether Dispose deletes the native vector. Pass false when another owner
  /// frees it.
  /// </summary>
  public WorkingModeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper gives a zero handle rather than an exception.
  /// </summary>
  public static HandleRef getCPtr(WorkingModeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~WorkingModeVector() {
    Dispose();
  }

  /// <summary>
  /// The owner flag is cleared before the delete call, so repeated calls never free twice. The
  /// handle is zeroed even for a vector this wrapper does not own.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeMethods.delete_WorkingModeVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public WorkingModeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<WorkingModeProxy> global::System.Collections.Generic.IEnumerable<WorkingModeProxy>.GetEnumerator() {
    return new WorkingModeVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new WorkingModeVectorEnumerator(this);
  }

  public WorkingModeVectorEnumerator GetEnumerator() {
    return new WorkingModeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class WorkingModeVectorEnumerator : global::System.Collections.Generic.IEnumerator<WorkingModeProxy>, global::System.IDisposable, global::System.Collections.IEnumerator
  {
    public WorkingModeVectorEnumerator(WorkingModeVector collection) {
      this.collection = collection;
      Reset();
    }

    public WorkingModeProxy Current {
      get {
        // Count is fetched from the native vector on each access, so Current throws if the vector
        // shrank below the current index.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > collection.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (WorkingModeProxy)currentObject;
      }
    }

    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // The size is fetched once per step. Each item is a separate native call through the
      // indexer.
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

    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }

    private WorkingModeVector collection;
    private int currentIndex;
    private object currentObject;
  }

  public uint size() {
    uint ret = NativeMethods.WorkingModeVector_size(swigCPtr);
    // Native errors are recorded as pending and rethrown here as managed exceptions before the
    // value is returned.
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public WorkingModeProxy getitem(int index) {
    // An enum cast performs no range check, so an unknown native value becomes an unnamed member.
    WorkingModeProxy ret = (WorkingModeProxy)NativeMethods.WorkingModeVector_getitem(swigCPtr, index);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
