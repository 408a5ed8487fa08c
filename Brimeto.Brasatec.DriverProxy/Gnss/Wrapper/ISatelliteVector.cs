/*
 * Exposes a native list of satellites as an indexable, enumerable managed collection. Count and
 * the indexer call native size and getitem on every access, and the nested enumerator is built on
 * those two, so iteration reads the current native contents. Items come back as wrappers that do
 * not own their native objects.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ISatelliteVector : IEnumerable<ISatelliteProxy>
 {
  internal ISatelliteVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(ISatelliteVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISatelliteVector() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native list only if this wrapper owns it; the zeroed handle makes repeat calls
  /// skip deletion.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_ISatelliteVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ISatelliteProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // The unsigned native size is cast to int.
      return (int)size();
    }
  } 

  IEnumerator<ISatelliteProxy> IEnumerable<ISatelliteProxy>.GetEnumerator() {
    return new ISatelliteVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new ISatelliteVectorEnumerator(this);
  }

  public ISatelliteVectorEnumerator GetEnumerator() {
    return new ISatelliteVectorEnumerator(this);
  }
  
  /// <summary>
  /// Starts at index -1, before the first item, and fetches each item during MoveNext, caching it
  /// for Current.
  /// </summary>
  public sealed class ISatelliteVectorEnumerator : System.Collections.Generic.IEnumerator<ISatelliteProxy>, System.Collections.IEnumerator {
    private ISatelliteVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public ISatelliteVectorEnumerator(ISatelliteVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    public ISatelliteProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // After MoveNext returns false the index stays on the last item, so this fires only if the
        // list shrank below the current position; with Count 3 the index ends at 2 and Current
        // still returns item 2.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (ISatelliteProxy)currentObject;
      }
    }

    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // Count is read again on every step, so items added or removed during iteration change where
      // enumeration stops.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    /// <summary>
    /// Returns to the before-start state, so Current throws until MoveNext is called again.
    /// </summary>
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  protected bool swigCMemOwn;
  private HandleRef swigCPtr;

  public uint size() {
    uint ret = NativeGnss.CSharp_ISatelliteVector_size(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public ISatelliteProxy getitem(int index) {
    // No bounds check here; an invalid index is left to native code and its pending exception. A
    // zero pointer becomes null, and any other item is wrapped with ownership false, so disposing
    // it never deletes native memory.
    IntPtr cPtr = NativeGnss.CSharp_ISatelliteVector_getitem(swigCPtr, index);
    ISatelliteProxy ret = (cPtr == IntPtr.Zero) ? null : new ISatelliteProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Creates a native list owned by this wrapper.
  /// </summary>
  public ISatelliteVector() : this(NativeGnss.CSharp_new_ISatelliteVector(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
