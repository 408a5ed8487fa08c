/*
 * Gives managed, read-only access to a native vector of Brimeto360CheckIdModeProxy values, reached
 * through the pointer held in swigCPtr. Each native call passes that handle to NativeMethods and
 * then rethrows any error the native side left in PendingException. The indexer and Count route to
 * getitem and size. The nested enumerator walks the vector through them, so foreach works without
 * copying the vector into a managed list. Dispose frees the native vector only when this wrapper
 * owns it, and the finalizer calls Dispose if the caller never does.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using AutolockCalibrationBridge;

public class Brimeto360CheckIdModeVector : IEnumerable<Brimeto360CheckIdModeProxy>, IEnumerable {
  /// <summary>
  /// HandleRef ties the pointer to this wrapper, so the wrapper is not collected while a native
  /// call is still using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector. The public constructor sets it; the
  /// internal constructor takes it from its caller.
  /// </summary>
  protected bool swigCMemOwn;

  internal Brimeto360CheckIdModeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(Brimeto360CheckIdModeVector obj) {
    // A null wrapper becomes a zero pointer, so native code receives a null vector rather than
    // failing on a managed null.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Brimeto360CheckIdModeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    // The flag is cleared before the delete and the handle is zeroed after it, so a second
    // Dispose, from the caller or the finalizer, skips the delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.DELETE_Brimeto360CheckIdModeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public Brimeto360CheckIdModeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  IEnumerator<Brimeto360CheckIdModeProxy> IEnumerable<Brimeto360CheckIdModeProxy>.GetEnumerator() {
    return new Brimeto360CheckIdModeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new Brimeto360CheckIdModeVectorEnumerator(this);
  }

  public Brimeto360CheckIdModeVectorEnumerator GetEnumerator() {
    return new Brimeto360CheckIdModeVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class Brimeto360CheckIdModeVectorEnumerator : IEnumerator<Brimeto360CheckIdModeProxy>
  {
    private Brimeto360CheckIdModeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public Brimeto360CheckIdModeVectorEnumerator(Brimeto360CheckIdModeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public Brimeto360CheckIdModeProxy Current {
      get {
        if (currentIndex == -1)        {
          throw new InvalidOperationException("Enumeration not started.");
        }        
        // Count is read again here. If the vector has shrunk below the current position, this
        // throws instead of returning a stale item. On an unchanged vector the index stays on the
        // last item after MoveNext returns false, so Current still returns that item.
        if (currentIndex > collectionRef.Count - 1) {
          throw new InvalidOperationException("Enumeration finished.");
        }        
        return (Brimeto360CheckIdModeProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {     
      int size = collectionRef.Count;
      // Count is re-read on every step. With 3 items the index goes -1, 0, 1, 2, and the fourth
      // call tests 3 < 3 and returns false. An empty vector returns false on the first call.
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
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
    uint ret = NativeMethods.Brimeto360CheckIdModeVector_size(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public Brimeto360CheckIdModeProxy getitem(int index) {
    int ret = NativeMethods.Brimeto360CheckIdModeVector_getitem(swigCPtr, index);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    // The native side returns the item as an int, and the cast to the proxy type does no range
    // check here.
    return (Brimeto360CheckIdModeProxy)ret;
  }

  /// <summary>
  /// The native vector created here is owned by this wrapper, so Dispose will delete it.
  /// </summary>
  public Brimeto360CheckIdModeVector() : this(NativeMethods.new_Brimeto360CheckIdModeVector(), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

}

}
