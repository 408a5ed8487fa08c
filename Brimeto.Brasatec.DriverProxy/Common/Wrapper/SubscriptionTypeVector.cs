namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native vector of subscription types.
/// </summary>
public class SubscriptionTypeVector : global::System.Collections.Generic.IEnumerable<SubscriptionTypeProxy>, global::System.Collections.IEnumerable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn true makes Dispose delete the native vector. With false, the vector outlives this
  /// wrapper.
  /// </summary>
  public SubscriptionTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(SubscriptionTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SubscriptionTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Deletes only when owned. The handle is cleared either way, so later calls pass IntPtr.Zero
      // to the library.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        TorvaDorCommonPINVOKE.delete_SubscriptionTypeVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public SubscriptionTypeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  /// <summary>
  /// Asks the library on every read, so it follows the native vector's size at that moment.
  /// </summary>
  public int Count {
    get {
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<SubscriptionTypeProxy> global::System.Collections.Generic.IEnumerable<SubscriptionTypeProxy>.GetEnumerator() {
    return new SubscriptionTypeVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new SubscriptionTypeVectorEnumerator(this);
  }

  public SubscriptionTypeVectorEnumerator GetEnumerator() {
    return new SubscriptionTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class SubscriptionTypeVectorEnumerator : global::System.Collections.Generic.IEnumerator<SubscriptionTypeProxy>, global::System.IDisposable, global::System.Collections.IEnumerator
  {
    public SubscriptionTypeVectorEnumerator(SubscriptionTypeVector collection) {
      this.collection = collection;
      Reset();
    }

    public SubscriptionTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // An index past the last element means MoveNext has already returned false.
        if (currentIndex > collection.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (SubscriptionTypeProxy)currentObject;
      }
    }

    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // Size is read again on every step, so a vector that shrinks during enumeration ends early
      // instead of reading past its end.
      int size = collection.Count;
      bool moveOkay = (currentIndex + 1 < size) ? true : false;
      if (moveOkay) {
        currentIndex++;
        // The element is fetched once and cached here, so Current never calls the library.
        currentObject = collection[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    /// <summary>
    /// Only resets the cursor. The vector itself stays alive and undisposed.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }

    private SubscriptionTypeVector collection;
    private int currentIndex;
    private object currentObject;
  }

  public uint size() {
    uint ret = TorvaDorCommonPINVOKE.SubscriptionTypeVector_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public SubscriptionTypeProxy getitem(int index) {
    // The index goes to the library unchanged. Any error the library raises for it is thrown by
    // the check below.
    SubscriptionTypeProxy ret = (SubscriptionTypeProxy)TorvaDorCommonPINVOKE.SubscriptionTypeVector_getitem(swigCPtr, index);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
