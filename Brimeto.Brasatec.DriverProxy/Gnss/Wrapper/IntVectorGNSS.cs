/*
 * Exposes a native int vector as a read-only IEnumerable<int>: Count and the indexer call size and
 * getitem on the native side, and the nested enumerator walks indices from 0 upward through them.
 * Nothing is copied ahead of time; each MoveNext re-reads Count and fetches one item, so changes
 * to the native vector during enumeration show up directly. The parameterless constructor creates
 * a vector this wrapper owns, so Dispose deletes it.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using App.ElectronicBubble;

public class IntVectorGNSS : IEnumerable<int> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  internal IntVectorGNSS(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef GetHandleRef(IntVectorGNSS obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IntVectorGNSS() {
    Dispose();
  }
  
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_IntVectorGNSS(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public int this[int index]  {
    get {
      return getitem(index);
    }
  }

  /// <summary>
  /// Each read makes a native call; the size is not cached.
  /// </summary>
  public int Count {
    get {
      return (int) size();
    }
  }

  IEnumerator<int> IEnumerable<int>.GetEnumerator() {
    return new IntVectorGNSSEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new IntVectorGNSSEnumerator(this);
  }

  /// <summary>
  /// This public typed overload lets foreach bind directly to the sealed enumerator instead of
  /// going through the interface.
  /// </summary>
  public IntVectorGNSSEnumerator GetEnumerator() {
    return new IntVectorGNSSEnumerator(this);
  }

  public sealed class IntVectorGNSSEnumerator : IEnumerator<int> {
    IntVectorGNSS collectionRef;
    int currentIndex;
    /// <summary>
    /// Boxed element at currentIndex, filled by MoveNext so that Current needs no native call.
    /// </summary>
    object currentObject;
    
    public IntVectorGNSSEnumerator(IntVectorGNSS collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    public int Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Compared against the live Count, so if the vector has shrunk below currentIndex, Current
        // throws instead of returning the stale value.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (int)currentObject;
      }
    }

    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Example: on a two-element vector, successive calls return true at index 0, true at index 1,
    /// then false with the index left at 1.
    /// </summary>
    public bool MoveNext() {
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;;
    }
    
    /// <summary>
    /// Only resets position; the enumerator holds no native resource of its own.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public uint size() {
    uint ret = NativeGnss.IntVectorGNSS_size(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Any bounds check happens natively; an error there reaches the caller only as the pending
  /// exception thrown here.
  /// </summary>
  public int getitem(int index) {
    int ret = NativeGnss.IntVectorGNSS_getitem(swigCPtr, index);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Creates a native vector that this wrapper owns (cMemoryOwn true); the pending check runs after
  /// the chained constructor has already stored the pointer.
  /// </summary>
  public IntVectorGNSS() : this(NativeGnss.new_IntVectorGNSS__SWIG_0(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
