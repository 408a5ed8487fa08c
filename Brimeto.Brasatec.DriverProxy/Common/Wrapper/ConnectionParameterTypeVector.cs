/*
 * Exposes a native vector of connection parameter types as a read-only .NET enumerable. Count and
 * the indexer forward to size and getitem. Each of these is a native call followed by a check for
 * a pending native exception, which is rethrown in managed code. The nested enumerator walks
 * indexes upward from -1, re-reading Count on every MoveNext and fetching each element as it
 * advances. The native vector is deleted on Dispose or finalization only when this wrapper was
 * constructed as its owner.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ConnectionParameterTypeVector : global::System.Collections.Generic.IEnumerable<ConnectionParameterTypeProxy>, global::System.Collections.IEnumerable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector; Dispose clears it so the delete runs at
  /// most once.
  /// </summary>
  protected bool swigCMemOwn;

  public ConnectionParameterTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ConnectionParameterTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ConnectionParameterTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        TorvaDorCommonPINVOKE.delete_ConnectionParameterTypeVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// There is no setter, and every read is a separate native lookup rather than a cached value.
  /// </summary>
  public ConnectionParameterTypeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<ConnectionParameterTypeProxy> global::System.Collections.Generic.IEnumerable<ConnectionParameterTypeProxy>.GetEnumerator() {
    return new ConnectionParameterTypeVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new ConnectionParameterTypeVectorEnumerator(this);
  }

  /// <summary>
  /// foreach binds to this public method and gets the concrete enumerator type; the two explicit
  /// interface versions return the same type.
  /// </summary>
  public ConnectionParameterTypeVectorEnumerator GetEnumerator() {
    return new ConnectionParameterTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class ConnectionParameterTypeVectorEnumerator : global::System.Collections.Generic.IEnumerator<ConnectionParameterTypeProxy>, global::System.IDisposable, global::System.Collections.IEnumerator
  {
    public ConnectionParameterTypeVectorEnumerator(ConnectionParameterTypeVector collection) {
      this.collection = collection;
      Reset();
    }

    public ConnectionParameterTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // With two items, a failed MoveNext leaves the index at 1, so this check passes and
        // Current still returns the last item; it throws only if the vector has since shrunk below
        // currentIndex + 1.
        if (currentIndex > collection.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (ConnectionParameterTypeProxy)currentObject;
      }
    }

    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Count is re-read on each call, so growth or shrinkage during enumeration moves the stopping
    /// point; the element is fetched here and cached, not fetched again in Current.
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

    /// <summary>
    /// The constructor also calls this, so a new enumerator starts before the first element and
    /// needs MoveNext before Current.
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }

    private ConnectionParameterTypeVector collection;
    private int currentIndex;
    private object currentObject;
  }

  public uint size() {
    uint ret = TorvaDorCommonPINVOKE.ConnectionParameterTypeVector_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ConnectionParameterTypeProxy getitem(int index) {
    ConnectionParameterTypeProxy ret = (ConnectionParameterTypeProxy)TorvaDorCommonPINVOKE.ConnectionParameterTypeVector_getitem(swigCPtr, index);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates an empty native vector that this wrapper owns and will delete.
  /// </summary>
  public ConnectionParameterTypeVector() : this(TorvaDorCommonPINVOKE.new_ConnectionParameterTypeVector(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
