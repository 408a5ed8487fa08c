namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

/// <summary>
/// Wraps a native vector of target types.
/// </summary>
public class TargetTypeVector : global::System.Collections.Generic.IEnumerable<TargetTypeProxy>, global::System.Collections.IEnumerable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native vector.
  /// </summary>
  public TargetTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null vector yields a zero handle.
  /// </summary>
  public static HandleRef getCPtr(TargetTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TargetTypeVector() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the native delete and the handle zeroed after it, so a second
  /// Dispose or the finalizer does nothing.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeMethods.delete_TargetTypeVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// No bounds check; the index goes to native getitem and any error comes back as a pending
  /// exception.
  /// </summary>
  public TargetTypeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  /// <summary>
  /// Each read calls the native size again.
  /// </summary>
  public int Count {
    get {
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<TargetTypeProxy> global::System.Collections.Generic.IEnumerable<TargetTypeProxy>.GetEnumerator() {
    return new TargetTypeVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new TargetTypeVectorEnumerator(this);
  }

  public TargetTypeVectorEnumerator GetEnumerator() {
    return new TargetTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class TargetTypeVectorEnumerator : global::System.Collections.Generic.IEnumerator<TargetTypeProxy>, global::System.IDisposable, global::System.Collections.IEnumerator
  {
    public TargetTypeVectorEnumerator(TargetTypeVector collection) {
      this.collection = collection;
      Reset();
    }

    public TargetTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > collection.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (TargetTypeProxy)currentObject;
      }
    }

    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Count is re-read each step, so the end follows the vector's current native size.
    /// </summary>
    public bool MoveNext() {
      int size = collection.Count;
      // With Count 2, indices 0 and 1 are visited, then MoveNext returns false.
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
    /// Only the position is reset.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }

    private TargetTypeVector collection;
    private int currentIndex;
    private object currentObject;
  }

  public uint size() {
    uint ret = NativeMethods.TargetTypeVector_size(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public TargetTypeProxy getitem(int index) {
    // The cast does not check that the native value is a defined TargetTypeProxy member.
    TargetTypeProxy ret = (TargetTypeProxy)NativeMethods.TargetTypeVector_getitem(swigCPtr, index);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
