namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using global::System;
using global::System.Runtime.InteropServices;
using global::AutolockCalibrationBridge;

/// <summary>
/// Read-only managed view over a native vector of ints. Disposing frees the native storage only
/// when this wrapper owns it.
/// </summary>
public class IntVectorTS : global::System.Collections.Generic.IEnumerable<int>
 {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IntVectorTS(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr    = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNativeHandle(IntVectorTS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IntVectorTS() {
    Dispose();
  }

  public virtual void Dispose() {
    lock (this) {
      // The ownership flag is cleared before the native delete, so a second Dispose, whether
      // explicit or from the finalizer, never frees the same memory twice.
      if (this.swigCPtr.Handle != IntPtr.Zero && this.swigCMemOwn) {
        this.swigCMemOwn = false;
        NativeMethods.delete_IntVectorTS(this.swigCPtr);
      }
      // Runs whether or not memory was owned, so any later call passes a null handle to the native
      // side.
      this.swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Gets the value at the given position.
  /// </summary>
  /// <param name="index">Position</param>
  public int this[int index] {
    get {
      return getitem(index);
    }
  }

  /// <summary>
  /// Gets the amount of items in this collection.
  /// </summary>
  public int Count {
    // The native size is unsigned; a size above int.MaxValue would wrap to a negative count here.
    get { return (int)Size(); }
  }

  /// <summary>
  /// Returns an enumerator that iterates through this collection.
  /// </summary>
  global::System.Collections.Generic.IEnumerator<int> global::System.Collections.Generic.IEnumerable<int>.GetEnumerator() {
    return new IntVectorTSEnumerator(this);
  }

  /// <summary>
  /// Returns an enumerator that iterates through this collection.
  /// </summary>
  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new IntVectorTSEnumerator(this);
  }

  /// <summary>
  /// Returns an enumerator that iterates through this collection.
  /// </summary>
  public IntVectorTSEnumerator GetEnumerator() {
    return new IntVectorTSEnumerator(this);
  }

  public uint Size() {
    uint ret = NativeMethods.IntVectorTS_size(swigCPtr);
    // Native errors are recorded rather than thrown across the boundary, so every call must check
    // and rethrow before returning its value.
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public int getitem(int index) {
    int ret = NativeMethods.IntVectorTS_getitem(swigCPtr, index);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public IntVectorTS() : this(NativeMethods.new_IntVectorTS(), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  /// <summary>
  /// Custom enumerator class, allows the traversal of this collection using the foreach statement.
  /// </summary>
  public sealed class IntVectorTSEnumerator : global::System.Collections.Generic.IEnumerator<int>, global::System.Collections.IEnumerator
   {
    private IntVectorTS _collection;
    private int _position;
    private object _currentObject;

    public IntVectorTSEnumerator(IntVectorTS collection) {
      _collection    = collection;
      _position      = -1;
      _currentObject = null;
    }

    /// <summary>
    /// Gets the element at the current position.
    /// </summary>
    public int Current {
      get {
        if (_position == -1) {
          throw new InvalidOperationException("Enumeration not started.");
        }

        // Count is read from the native side on every access, so shrinking the vector during
        // enumeration makes Current throw instead of returning a stale value.
        if (_position > _collection.Count - 1) {
          throw new InvalidOperationException("Enumeration finished.");
        }

        return (int)_currentObject;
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
      // The size is re-read on each step, so an empty vector returns false on the first call and
      // the position stays at -1.
      int  size       = _collection.Count;
      bool moveOkay   = (_position + 1 < size);

      if (moveOkay) {
        _position++;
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
