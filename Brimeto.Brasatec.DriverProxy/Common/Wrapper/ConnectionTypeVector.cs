/*
 * Presents a native vector of connection types to .NET code as a read-only, enumerable collection.
 * Count and the indexer call size and getitem, and those check for a pending native exception
 * after each call and rethrow it. The nested enumerator starts at index -1, asks for Count on
 * every MoveNext, and copies the next element into its cache. Dispose and the finalizer delete the
 * native vector only if this wrapper was constructed as its owner.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ConnectionTypeVector : global::System.Collections.Generic.IEnumerable<ConnectionTypeProxy>, global::System.Collections.IEnumerable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag: set from the constructor argument and cleared in Dispose before the native
  /// delete, so the delete cannot run twice.
  /// </summary>
  protected bool swigCMemOwn;

  public ConnectionTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ConnectionTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ConnectionTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        TorvaDorCommonPINVOKE.delete_ConnectionTypeVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Read-only; each access goes through getitem and so through a native call.
  /// </summary>
  public ConnectionTypeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<ConnectionTypeProxy> global::System.Collections.Generic.IEnumerable<ConnectionTypeProxy>.GetEnumerator() {
    return new ConnectionTypeVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new ConnectionTypeVectorEnumerator(this);
  }

  /// <summary>
  /// Returning the concrete enumerator type lets foreach use it directly; the explicit interface
  /// versions hand out the same type.
  /// </summary>
  public ConnectionTypeVectorEnumerator GetEnumerator() {
    return new ConnectionTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class ConnectionTypeVectorEnumerator : global::System.Collections.Generic.IEnumerator<ConnectionTypeProxy>, global::System.IDisposable, global::System.Collections.IEnumerator
  {
    public ConnectionTypeVectorEnumerator(ConnectionTypeVector collection) {
      this.collection = collection;
      Reset();
    }

    public ConnectionTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Only a shrunk vector trips this check: after MoveNext returns false the index stays on
        // the last element, so Current keeps returning it.
        if (currentIndex > collection.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (ConnectionTypeProxy)currentObject;
      }
    }

    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Example with three items: the index goes -1, 0, 1, 2, and the fourth call sees 3 &lt; 3 fail
    /// and returns false, leaving the index at 2.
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
    /// Leaves the enumerator in the same state as Reset; it holds no native resource of its own.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }

    private ConnectionTypeVector collection;
    private int currentIndex;
    private object currentObject;
  }

  public uint size() {
    uint ret = TorvaDorCommonPINVOKE.ConnectionTypeVector_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public ConnectionTypeProxy getitem(int index) {
    ConnectionTypeProxy ret = (ConnectionTypeProxy)TorvaDorCommonPINVOKE.ConnectionTypeVector_getitem(swigCPtr, index);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates a new empty native vector and takes ownership of it.
  /// </summary>
  public ConnectionTypeVector() : this(TorvaDorCommonPINVOKE.new_ConnectionTypeVector(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
