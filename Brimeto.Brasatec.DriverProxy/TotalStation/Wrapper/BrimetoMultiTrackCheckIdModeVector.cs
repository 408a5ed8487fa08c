/*
 * Exposes a native vector of BrimetoMultiTrackCheckIdModeProxy values to managed code for reading
 * and iteration, through the pointer in swigCPtr. Every NativeMethods call takes that handle and
 * is followed by a PendingException check that rethrows a native error as a managed exception.
 * Count and the indexer forward to size and getitem, and the nested enumerator is built on those
 * two. No member here changes the vector's contents. Disposal deletes the native vector only when
 * this wrapper owns it, and the finalizer falls back to Dispose.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using AutolockCalibrationBridge;

public class BrimetoMultiTrackCheckIdModeVector : IEnumerable<BrimetoMultiTrackCheckIdModeProxy>, IEnumerable {
  /// <summary>
  /// Wrapping the pointer in a HandleRef with this as owner keeps the wrapper reachable for the
  /// length of each native call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Marks whether Dispose must delete the native vector. Wrappers made by the public constructor
  /// own it; wrappers built from an existing pointer own it only if their caller says so.
  /// </summary>
  protected bool swigCMemOwn;

  internal BrimetoMultiTrackCheckIdModeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(BrimetoMultiTrackCheckIdModeVector obj) {
    // Passing null yields a zero pointer instead of a managed null, so native functions see a null
    // vector.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~BrimetoMultiTrackCheckIdModeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    // Clearing ownership first and zeroing the handle afterwards mean that repeated Dispose calls
    // delete the native vector at most once.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.DELETE_BrimetoMultiTrackCheckIdModeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public BrimetoMultiTrackCheckIdModeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  IEnumerator<BrimetoMultiTrackCheckIdModeProxy> IEnumerable<BrimetoMultiTrackCheckIdModeProxy>.GetEnumerator() {
    return new BrimetoMultiTrackCheckIdModeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new BrimetoMultiTrackCheckIdModeVectorEnumerator(this);
  }

  public BrimetoMultiTrackCheckIdModeVectorEnumerator GetEnumerator() {
    return new BrimetoMultiTrackCheckIdModeVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class BrimetoMultiTrackCheckIdModeVectorEnumerator : IEnumerator<BrimetoMultiTrackCheckIdModeProxy>
  {
    private BrimetoMultiTrackCheckIdModeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public BrimetoMultiTrackCheckIdModeVectorEnumerator(BrimetoMultiTrackCheckIdModeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public BrimetoMultiTrackCheckIdModeProxy Current {
      get {
        if (currentIndex == -1)        {
          throw new InvalidOperationException("Enumeration not started.");
        }        
        // The count is fetched again, so if the vector has shrunk past the current position this
        // throws. If the vector is unchanged, the index stays on the last item after the final
        // MoveNext, so the last item is still returned.
        if (currentIndex > collectionRef.Count - 1) {
          throw new InvalidOperationException("Enumeration finished.");
        }        
        return (BrimetoMultiTrackCheckIdModeProxy)currentObject;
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
      // Each step queries the size afresh. For 2 items the index moves -1, 0, 1, and the third
      // call checks 2 < 2 and stops. With 0 items the first call already returns false.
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
    uint ret = NativeMethods.BrimetoMultiTrackCheckIdModeVector_size(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public BrimetoMultiTrackCheckIdModeProxy getitem(int index) {
    int ret = NativeMethods.BrimetoMultiTrackCheckIdModeVector_getitem(swigCPtr, index);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    // The item arrives from native code as an int and is cast to the proxy type with no range
    // check here.
    return (BrimetoMultiTrackCheckIdModeProxy)ret;
  }

  /// <summary>
  /// Creates a new native vector that this wrapper owns and will delete on Dispose.
  /// </summary>
  public BrimetoMultiTrackCheckIdModeVector() : this(NativeMethods.new_BrimetoMultiTrackCheckIdModeVector(), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

}

}
