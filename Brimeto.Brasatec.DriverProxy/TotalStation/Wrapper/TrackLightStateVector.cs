/*
 * Provides managed read access and iteration over a native vector of TrackLightStateProxy values,
 * held through swigCPtr. Each call hands that pointer to NativeMethods and then rethrows any error
 * recorded in PendingException. Count and the indexer rely on size and getitem, and the nested
 * enumerator steps through the vector with them. Dispose deletes the native vector only when this
 * wrapper owns it, and the finalizer calls Dispose if the caller does not.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using AutolockCalibrationBridge;

public class TrackLightStateVector : IEnumerable<TrackLightStateProxy>, IEnumerable {
  /// <summary>
  /// The HandleRef keeps this wrapper alive while a native call is using its pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Tells Dispose whether this wrapper is responsible for deleting the native vector. It is set by
  /// the public constructor and passed in by the internal one.
  /// </summary>
  protected bool swigCMemOwn;

  internal TrackLightStateVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(TrackLightStateVector obj) {
    // Maps a null wrapper to a zero pointer, so native code gets a null vector.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TrackLightStateVector() {
    Dispose();
  }

  public virtual void Dispose() {
    // Dropping ownership before the delete and zeroing the handle after it stop a later Dispose or
    // finalizer run from deleting again.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.DELETE_TrackLightStateVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public TrackLightStateProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  IEnumerator<TrackLightStateProxy> IEnumerable<TrackLightStateProxy>.GetEnumerator() {
    return new TrackLightStateVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new TrackLightStateVectorEnumerator(this);
  }

  public TrackLightStateVectorEnumerator GetEnumerator() {
    return new TrackLightStateVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class TrackLightStateVectorEnumerator : IEnumerator<TrackLightStateProxy>
  {
    private TrackLightStateVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public TrackLightStateVectorEnumerator(TrackLightStateVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public TrackLightStateProxy Current {
      get {
        if (currentIndex == -1)        {
          throw new InvalidOperationException("Enumeration not started.");
        }        
        // Re-reading Count here makes Current throw once the vector has shrunk below the current
        // index. Without such a change, Current keeps returning the last item after MoveNext has
        // returned false.
        if (currentIndex > collectionRef.Count - 1) {
          throw new InvalidOperationException("Enumeration finished.");
        }        
        return (TrackLightStateProxy)currentObject;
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
      // The size is queried on each call. For 1 item the index moves from -1 to 0, and the next
      // call tests 1 < 1 and returns false. An empty vector stops immediately.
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
    uint ret = NativeMethods.TrackLightStateVector_size(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public TrackLightStateProxy getitem(int index) {
    int ret = NativeMethods.TrackLightStateVector_getitem(swigCPtr, index);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    // The native int is cast to TrackLightStateProxy without any range check here.
    return (TrackLightStateProxy)ret;
  }

  /// <summary>
  /// The native vector made here belongs to this wrapper and is deleted by Dispose.
  /// </summary>
  public TrackLightStateVector() : this(NativeMethods.new_TrackLightStateVector(), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

}

}
