/*
 * Presents a native list of positioning parameters as an enumerable of IPositioningParameterProxy
 * with index and Count access. Each read goes through size or getitem into NativeGnss, and the
 * nested enumerator walks indices from zero using those two calls. The public constructor creates
 * and owns a fresh native vector, while the internal one can wrap an existing vector with either
 * ownership.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class IPositioningParameterVector : IEnumerable<IPositioningParameterProxy>
 {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native vector; instances from the public constructor set it.
  /// </summary>
  protected bool swigCMemOwn;

  internal IPositioningParameterVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetVectorHandle(IPositioningParameterVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPositioningParameterVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_IPositioningParameterVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public IPositioningParameterProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // size returns uint; this cast to int is what Count and the enumerator's bounds use.
      return (int)size();
    }
  } 

  System.Collections.Generic.IEnumerator<IPositioningParameterProxy> System.Collections.Generic.IEnumerable<IPositioningParameterProxy>.GetEnumerator() {
    return new IPositioningParameterVectorEnumerator(this);
  }
 
  IEnumerator IEnumerable.GetEnumerator() {
    return new IPositioningParameterVectorEnumerator(this);
  }

  public IPositioningParameterVectorEnumerator GetEnumerator() {
    return new IPositioningParameterVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class IPositioningParameterVectorEnumerator : System.Collections.Generic.IEnumerator<IPositioningParameterProxy> {
    private IPositioningParameterVector collectionRef;
    private int currentIndex;
    private object currentObject;
    public IPositioningParameterVectorEnumerator(IPositioningParameterVector collection) {
      collectionRef = collection;
      // Index -1 means before the first element, so MoveNext must be called before Current.
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public IPositioningParameterProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Count is re-read here, so if the native vector shrinks after MoveNext, Current reports
        // the enumeration as finished.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (IPositioningParameterProxy)currentObject;
      }
    }

    // IEnumerator.Current
    Object IEnumerator.Current {
      get {
        return Current;
      }
    }

    // Type-safe IEnumerator.MoveNext
    public bool MoveNext() {
      // Each step re-queries size. Example with Count 2: the index moves from -1 to 0 to 1 with
      // true returned, then the third call returns false and leaves currentIndex at 1.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size) ? true : false;
      if (moveOkay) {
        currentIndex++;
        // The element is fetched once per step and cached, so Current does not call into native
        // code.
        currentObject = collectionRef[currentIndex];
      } 
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

// Type-safe dispose pattern
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public uint size() {
    uint ret = NativeGnss.IPositioningParameterVector_size(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public IPositioningParameterProxy getitem(int index) {
    IntPtr cPtr = NativeGnss.IPositioningParameterVector_getitem(swigCPtr, index);
    // Items are non-owning base proxies, so disposing them leaves the element in the vector; a
    // zero pointer yields null.
    IPositioningParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new IPositioningParameterProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public IPositioningParameterVector() : this(NativeGnss.new_IPositioningParameterVector(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
