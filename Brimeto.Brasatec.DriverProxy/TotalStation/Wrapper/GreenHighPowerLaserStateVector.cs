/*
 * Wraps a native vector of green high-power laser states so managed code can read its size and
 * items and walk it with foreach. The wrapper keeps a native handle and an ownership flag, and
 * only an owning instance deletes the native vector, in Dispose, which the finalizer also calls.
 * Indexing, Count and the nested enumerator all read through size and getitem.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using AutolockCalibrationBridge;

public class GreenHighPowerLaserStateVector : IEnumerable<GreenHighPowerLaserStateProxy> {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native vector; the public constructor sets it,
  /// internal callers choose.
  /// </summary>
  protected bool swigCMemOwn;

  internal GreenHighPowerLaserStateVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Lets other wrappers pass this vector to native calls; a null argument becomes a zero handle
  /// instead of throwing.
  /// </summary>
  internal static HandleRef GetCPtr(GreenHighPowerLaserStateVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~GreenHighPowerLaserStateVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is cleared before deleting so that a repeated Dispose, from code and then
          // the finalizer, cannot delete twice.
          swigCMemOwn = false;
          NativeMethods.delete_GreenHighPowerLaserStateVector(swigCPtr);
        }
        // Zeroing the handle makes every later Dispose skip the native work.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public GreenHighPowerLaserStateProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // size is unsigned; a count above int.MaxValue would wrap to a negative value here.
      return (int)size();
    }
  }

  #region IEnumerable[GreenHighPowerLaserStateProxy] Members

  IEnumerator<GreenHighPowerLaserStateProxy> IEnumerable<GreenHighPowerLaserStateProxy>.GetEnumerator() {
    return new GreenHighPowerLaserStateVectorEnumerator(this);
  }

  #endregion

  #region IEnumerable Members

  IEnumerator IEnumerable.GetEnumerator() {
    return new GreenHighPowerLaserStateVectorEnumerator(this);
  }

  #endregion

  public GreenHighPowerLaserStateVectorEnumerator GetEnumerator() {
    return new GreenHighPowerLaserStateVectorEnumerator(this);
  }

  #region Type-safe enumerator

  public sealed class GreenHighPowerLaserStateVectorEnumerator : IEnumerator<GreenHighPowerLaserStateProxy>
  {
    private GreenHighPowerLaserStateVector collectionRef;
    private int currentIndex;
    private object currentObject;

    /// <summary>
    /// The GreenHighPowerLaserStateVectorEnumerator will initially be positioned
    /// at the start of the GreenHighPowerLaserStateVector (before the first element).
    /// Hence the first call to MoveNext() will move it onto the first element
    /// (assuming there is at least one element).
    /// </summary>
    public GreenHighPowerLaserStateVectorEnumerator(GreenHighPowerLaserStateVector collection) {
      collectionRef = collection;
      // -1 means "before the first element", so Current throws until MoveNext succeeds.
      currentIndex = -1;
      currentObject = null;
    }

    /// <summary>Type-safe iterator Current</summary>
    public GreenHighPowerLaserStateProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // MoveNext never steps past Count - 1, so this only trips if the native count drops after
        // the last move.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (GreenHighPowerLaserStateProxy)currentObject;
      }
    }

    /// <summary>Type-unsafe IEnumerator.Current</summary>
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // With Count 2 the index goes -1 to 0 to 1 with true results; the third call finds 2 < 2
      // false and leaves the index at 1.
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        // Each element is fetched once per step and cached, so reading Current does not call
        // native code.
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    #region IDisposable Members

    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }


    #endregion

  }

  #endregion



  public uint size() {
    uint ret = NativeMethods.GreenHighPowerLaserStateVector_size(swigCPtr);
    // Native errors are recorded rather than thrown across the boundary; this check turns a
    // pending one into a managed exception.
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public GreenHighPowerLaserStateProxy getitem(int index) {
    GreenHighPowerLaserStateProxy ret = (GreenHighPowerLaserStateProxy)NativeMethods.GreenHighPowerLaserStateVector_getitem(swigCPtr, index);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Creates an empty native vector that this wrapper owns, then checks for a native failure.
  /// </summary>
  public GreenHighPowerLaserStateVector() : this(NativeMethods.new_GreenHighPowerLaserStateVector(), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

}

}
