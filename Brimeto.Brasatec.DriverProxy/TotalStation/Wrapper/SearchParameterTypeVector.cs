/*
 * Exposes a native vector of search parameter types as a read-only C# sequence with Count, an
 * indexer and foreach support. Count and the indexer call size and getitem, which query the native
 * vector through the handle and throw any pending native exception. The nested enumerator walks
 * indices from zero through the indexer, so every element it reads is a fresh native call.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class SearchParameterTypeVector : global::System.Collections.Generic.IEnumerable<SearchParameterTypeProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SearchParameterTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(SearchParameterTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SearchParameterTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeMethods.delete_SearchParameterTypeVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Bounds are not checked here; the index goes straight to the native getitem.
  /// </summary>
  public SearchParameterTypeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // The native size is unsigned and is cast to int to fit the .NET collection contract.
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<SearchParameterTypeProxy> global::System.Collections.Generic.IEnumerable<SearchParameterTypeProxy>.GetEnumerator() {
    return new SearchParameterTypeVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new SearchParameterTypeVectorEnumerator(this);
  }

  public SearchParameterTypeVectorEnumerator GetEnumerator() {
    return new SearchParameterTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class SearchParameterTypeVectorEnumerator : global::System.Collections.Generic.IEnumerator<SearchParameterTypeProxy>
    , global::System.Collections.IEnumerator
    {
    private SearchParameterTypeVector collectionRef;
    /// <summary>
    /// -1 means enumeration has not started; otherwise this is the index of the element held in
    /// currentObject.
    /// </summary>
    private int currentIndex;
    private object currentObject;

    public SearchParameterTypeVectorEnumerator(SearchParameterTypeVector collection) {
     collectionRef = collection;
     currentIndex = -1;
        currentObject = null;
    }

    // Type-safe iterator Current
    public SearchParameterTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
              // After MoveNext returns false the index stays on the last element, so this only
              // fires if the vector has shrunk below the current index.
              if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (SearchParameterTypeProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // Count is read again on every step, so a size change during enumeration is seen. Example:
      // with 2 elements the index goes -1, 0, 1, and the third call finds 2 < 2 false and returns
      // false without moving.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) ? true : false;
      if (moveOkay) {
        currentIndex++;
        // The element is cached here so Current does not call into native code again.
        currentObject = collectionRef[currentIndex];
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


  public uint size() {
    uint ret = NativeMethods.SearchParameterTypeVector_size(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public SearchParameterTypeProxy getitem(int index) {
    int ret = NativeMethods.SearchParameterTypeVector_getitem(swigCPtr, index);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return (SearchParameterTypeProxy)ret;
  }

  /// <summary>
  /// Creates a new native vector owned by this wrapper, so Dispose deletes it.
  /// </summary>
  public SearchParameterTypeVector() : this(NativeMethods.new_SearchParameterTypeVector(), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

}

}
