namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps a native vector of tracking modes.
/// </summary>
public class TrackingModeVector : global::System.Collections.Generic.IEnumerable<TrackingModeProxy>, global::System.Collections.IEnumerable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Dispose deletes the native vector only when cMemoryOwn is true. Pass false for a vector that
  /// is freed elsewhere.
  /// </summary>
  public TrackingModeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper gives a zero handle instead of a NullReferenceException.
  /// </summary>
  public static HandleRef getCPtr(TrackingModeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TrackingModeVector() {
    Dispose();
  }

  /// <summary>
  /// The owner flag is cleared before the delete call, so a second Dispose never frees the vector
  /// again. The handle is zeroed whether or not it was owned.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeMethods.delete_TrackingModeVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public TrackingModeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<TrackingModeProxy> global::System.Collections.Generic.IEnumerable<TrackingModeProxy>.GetEnumerator() {
    return new TrackingModeVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new TrackingModeVectorEnumerator(this);
  }

  public TrackingModeVectorEnumerator GetEnumerator() {
    return new TrackingModeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class TrackingModeVectorEnumerator : global::System.Collections.Generic.IEnumerator<TrackingModeProxy>, global::System.IDisposable, global::System.Collections.IEnumerator
  {
    public TrackingModeVectorEnumerator(TrackingModeVector collection) {
      this.collection = collection;
      Reset();
    }

    public TrackingModeProxy Current {
      get {
        // Count is a fresh native call, so Current throws if the vector shrank below the current
        // index since the last MoveNext.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > collection.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (TrackingModeProxy)currentObject;
      }
    }

    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // The size is read once per step. Items are then fetched one at a time through the indexer,
      // each a native call.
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

    private TrackingModeVector collection;
    private int currentIndex;
    private object currentObject;
  }

  public uint size() {
    uint ret = NativeMethods.TrackingModeVector_size(swigCPtr);
    // A native error is held as pending state. It is turned into a managed exception here, before
    // the result is returned.
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public TrackingModeProxy getitem(int index) {
    // An enum cast does not validate its range, so an unexpected native value comes back as an
    // unnamed member.
    TrackingModeProxy ret = (TrackingModeProxy)NativeMethods.TrackingModeVector_getitem(swigCPtr, index);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
