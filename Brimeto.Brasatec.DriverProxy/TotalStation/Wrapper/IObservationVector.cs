namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using global::System;
using global::System.Runtime.InteropServices;
using global::AutolockCalibrationBridge;

/// <summary>
/// Read-only managed view over a native vector of observation proxies. Items are wrappers around
/// native storage, not copies.
/// </summary>
public class IObservationVector : global::System.Collections.Generic.IEnumerable<ITSObservationProxy>
 {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IObservationVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr    = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNativeHandle(IObservationVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IObservationVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock (this) {
      // The flag is cleared first, so a repeated or finalizer-driven Dispose skips the native
      // delete.
      if (this.swigCPtr.Handle != IntPtr.Zero && this.swigCMemOwn) {
        this.swigCMemOwn = false;
        NativeMethods.delete_IObservationVector(this.swigCPtr);
      }
      this.swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Gets the value at the given position.
  /// </summary>
  /// <param name="index">Position</param>
  public ITSObservationProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  /// <summary>
  /// Gets the amount of items in this collection.
  /// </summary>
  public int Count {
    // Cast from unsigned native size; see Size.
    get { return (int)Size(); }
  }

  /// <summary>
  /// Returns an enumerator that iterates through this collection.
  /// </summary>
  global::System.Collections.Generic.IEnumerator<ITSObservationProxy> global::System.Collections.Generic.IEnumerable<ITSObservationProxy>.GetEnumerator() {
    return new IObservationVectorEnumerator(this);
  }

  /// <summary>
  /// Returns an enumerator that iterates through this collection.
  /// </summary>
  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new IObservationVectorEnumerator(this);
  }

  /// <summary>
  /// Returns an enumerator that iterates through this collection.
  /// </summary>
  public IObservationVectorEnumerator GetEnumerator() {
    return new IObservationVectorEnumerator(this);
  }

  public uint Size() {
    uint ret = NativeMethods.IObservationVector_size(swigCPtr);
    // Every native call must check for a pending native error before returning.
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public ITSObservationProxy getitem(int index) {
    global::System.IntPtr cPtr = NativeMethods.IObservationVector_getitem(swigCPtr, index);
    // Items are wrapped without ownership, so disposing an item never frees native memory. The
    // item is only valid while this vector is alive and unchanged. A zero pointer gives null.
    ITSObservationProxy ret = (cPtr == IntPtr.Zero) ? null : new ITSObservationProxy(cPtr, false);
    // The wrapper is built before the error check, so on error it is simply discarded; since it
    // owns nothing, no native memory is freed.
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public IObservationVector() : this(NativeMethods.new_IObservationVector(), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  /// <summary>
  /// Custom enumerator class, allows the traversal of this collection using the foreach statement.
  /// </summary>
  public sealed class IObservationVectorEnumerator : global::System.Collections.Generic.IEnumerator<ITSObservationProxy>, global::System.Collections.IEnumerator
   {
    private IObservationVector _collection;
    private int _position;
    private object _currentObject;

    public IObservationVectorEnumerator(IObservationVector collection) {
      _collection    = collection;
      _position      = -1;
      _currentObject = null;
    }

    /// <summary>
    /// Gets the element at the current position.
    /// </summary>
    public ITSObservationProxy Current {
      get {
        if (_position == -1) {
          throw new InvalidOperationException("Enumeration not started.");
        }

        // Uses the live native count, so the enumerator throws if the vector shrinks under it.
        if (_position > _collection.Count - 1) {
          throw new InvalidOperationException("Enumeration finished.");
        }

        return (ITSObservationProxy)_currentObject;
      }
    }

    /// <summary>
    /// Gets the element at the current position.
    /// </summary>
    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Move to the next item
    /// </summary>
    public bool MoveNext() {
      int  size       = _collection.Count;
      bool moveOkay   = (_position + 1 < size);

      if (moveOkay) {
        _position++;
        // Each step calls getitem, so every item returned by enumeration is a new non-owning
        // wrapper.
        _currentObject = _collection[_position];
      }

      return moveOkay;
    }

    /// <summary>
    /// Resets the position.
    /// </summary>
    public void Reset() {
      _position      = -1;
      _currentObject = null;
    }

    public void Dispose() {
      _position      = -1;
      _currentObject = null;
    }
  }
}

}
