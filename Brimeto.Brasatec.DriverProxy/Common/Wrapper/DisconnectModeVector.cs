namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native vector of disconnect modes.
/// </summary>
public class DisconnectModeVector : global::System.Collections.Generic.IEnumerable<DisconnectModeProxy>, global::System.Collections.IEnumerable {
  /// <summary>
  /// The handle is reset to zero on Dispose, so later calls pass a null pointer to the native side.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper is responsible for freeing the native vector.
  /// </summary>
  protected bool swigCMemOwn;

  /// <summary>
  /// With cMemoryOwn false, Dispose and the finalizer leave the native vector alone.
  /// </summary>
  public DisconnectModeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, which the native side receives as a null pointer.
  /// </summary>
  public static HandleRef getCPtr(DisconnectModeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DisconnectModeVector() {
    Dispose();
  }

  /// <summary>
  /// Ownership is cleared before the delete, so a second call or the finalizer never frees the
  /// vector again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        TorvaDorCommonPINVOKE.delete_DisconnectModeVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Read-only, and every access is a native call.
  /// </summary>
  public DisconnectModeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  /// <summary>
  /// The uint is cast to int, so a size above int.MaxValue would come out negative.
  /// </summary>
  public int Count {
    get {
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<DisconnectModeProxy> global::System.Collections.Generic.IEnumerable<DisconnectModeProxy>.GetEnumerator() {
    return new DisconnectModeVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new DisconnectModeVectorEnumerator(this);
  }

  public DisconnectModeVectorEnumerator GetEnumerator() {
    return new DisconnectModeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class DisconnectModeVectorEnumerator : global::System.Collections.Generic.IEnumerator<DisconnectModeProxy>, global::System.IDisposable, global::System.Collections.IEnumerator
  {
    public DisconnectModeVectorEnumerator(DisconnectModeVector collection) {
      this.collection = collection;
      Reset();
    }

    public DisconnectModeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // MoveNext never goes past the last element, so this fires only if the vector shrank after
        // MoveNext.
        if (currentIndex > collection.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (DisconnectModeProxy)currentObject;
      }
    }

    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Count is read again on every step, which is one native size query per call. An empty vector
    /// returns false at once.
    /// </summary>
    public bool MoveNext() {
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
    /// This only resets the position and leaves the vector undisposed.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }

    private DisconnectModeVector collection;
    private int currentIndex;
    private object currentObject;
  }

  public uint size() {
    uint ret = TorvaDorCommonPINVOKE.DisconnectModeVector_size(swigCPtr);
    // A native error is held in SWIGPendingException and rethrown right after the call that raised
    // it.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public DisconnectModeProxy getitem(int index) {
    DisconnectModeProxy ret = (DisconnectModeProxy)TorvaDorCommonPINVOKE.DisconnectModeVector_getitem(swigCPtr, index);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
