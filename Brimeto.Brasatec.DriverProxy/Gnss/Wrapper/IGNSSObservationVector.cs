namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps a native vector of GNSS observations.
/// </summary>
public class IGNSSObservationVector : IEnumerable<IGNSSObservationProxy>, IDisposable {
  /// <summary>
  /// Derived-type pointer used for this vector's own native calls. The HandleRef keeps the wrapper
  /// alive until each native call returns.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// When cMemoryOwn is true, Dispose deletes the native vector. When it is false, the native
  /// vector is left for the native side to free.
  /// </summary>
  public IGNSSObservationVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of a
  /// managed exception.
  /// </summary>
  public static HandleRef getCPtr(IGNSSObservationVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IGNSSObservationVector() {
    Dispose();
  }

  /// <summary>
  /// The ownership flag is cleared before the delete and the handle is zeroed afterwards. A second
  /// call, or the finalizer after an explicit Dispose, then deletes nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_IGNSSObservationVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The native size is unsigned. A size above int.MaxValue turns negative in this cast.
  /// </summary>
  public int Count {
    get {
      return (int)size();
    }
  }

  public IGNSSObservationProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  IEnumerator<IGNSSObservationProxy> IEnumerable<IGNSSObservationProxy>.GetEnumerator() {
    return new IGNSSObservationVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new IGNSSObservationVectorEnumerator(this);
  }

  public IGNSSObservationVectorEnumerator GetEnumerator() {
    return new IGNSSObservationVectorEnumerator(this);
  }

  /// <summary>
  /// Type-safe enumerator; size and items are read from the native vector on every step.
  /// </summary>
  public sealed class IGNSSObservationVectorEnumerator : IEnumerator<IGNSSObservationProxy> {
    private IGNSSObservationVector collection;
    private int currentIndex = -1;
    private IGNSSObservationProxy currentObject;

    public IGNSSObservationVectorEnumerator(IGNSSObservationVector collection) {
      this.collection = collection;
    }

    /// <summary>
    /// Count is read again here, so if the native vector shrinks after MoveNext, Current throws
    /// "Enumeration finished."
    /// </summary>
    public IGNSSObservationProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > collection.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return currentObject;
      }
    }

    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // Count is queried on every step, so the enumeration sees items added or removed during the
      // loop.
      bool moveOkay = currentIndex + 1 < collection.Count;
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
  }

  /// <summary>
  /// Native errors are recorded as pending and rethrown here, after the native call returns.
  /// </summary>
  public uint size() {
    uint ret = NativeGnss.IGNSSObservationVector_size(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Items are wrapped with ownership false. A zero pointer yields null rather than a wrapper.
  /// </summary>
  public IGNSSObservationProxy getitem(int index) {
    IntPtr cPtr = NativeGnss.IGNSSObservationVector_getitem(swigCPtr, index);
    IGNSSObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new IGNSSObservationProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

}
