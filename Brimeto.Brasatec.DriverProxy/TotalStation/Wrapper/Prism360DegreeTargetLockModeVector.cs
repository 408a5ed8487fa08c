/*
 * Exposes a native vector of 360-degree prism target-lock modes as a read-only enumerable
 * collection. Count and the indexer call size and getitem, each of which goes to native code
 * through the stored HandleRef and rethrows any pending native exception. The nested enumerator
 * steps through indices in order and fetches each element once as it advances. The native vector
 * is deleted on Dispose or finalization only when this wrapper owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class Prism360DegreeTargetLockModeVector : global::System.Collections.Generic.IEnumerable<Prism360DegreeTargetLockModeProxy> 
 {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal Prism360DegreeTargetLockModeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // Passing this into the HandleRef keeps the wrapper alive until each native call returns.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(Prism360DegreeTargetLockModeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Prism360DegreeTargetLockModeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the delete call, so a Dispose that runs again, explicitly or
        // from the finalizer, cannot free the vector twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.CSharp_delete_Prism360DegreeTargetLockModeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // This runs even when the handle was already zero, so one Dispose call is enough to keep the
      // finalizer from running later.
      GC.SuppressFinalize(this);
    }
  }

  public Prism360DegreeTargetLockModeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // Every read asks the native vector for its size; nothing is cached on the managed side.
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<Prism360DegreeTargetLockModeProxy> global::System.Collections.Generic.IEnumerable<Prism360DegreeTargetLockModeProxy>.GetEnumerator() {
    return new Prism360DegreeTargetLockModeVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new Prism360DegreeTargetLockModeVectorEnumerator(this);
  }

  public Prism360DegreeTargetLockModeVectorEnumerator GetEnumerator() {
    return new Prism360DegreeTargetLockModeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class Prism360DegreeTargetLockModeVectorEnumerator : global::System.Collections.Generic.IEnumerator<Prism360DegreeTargetLockModeProxy>, global::System.Collections.IEnumerator {
    private Prism360DegreeTargetLockModeVector collectionRef;
    private int currentIndex;
    private object currentObject;
    public Prism360DegreeTargetLockModeVectorEnumerator(Prism360DegreeTargetLockModeVector collection) {
      collectionRef = collection;
      // Starting at -1 makes the first MoveNext land on index 0.
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public Prism360DegreeTargetLockModeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Count is read again here; because a failed MoveNext leaves the index on the last
        // element, this throws only if the vector has shrunk meanwhile.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (Prism360DegreeTargetLockModeProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        // The fetched element is cached so that Current never calls into native code; a vector of
        // 2 yields indices 0 and 1, then MoveNext returns false.
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    /// <summary>
    /// Disposing only rewinds the enumerator; the vector and its native memory stay untouched.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public uint size() {
    uint ret = NativeMethods.CSharp_Prism360DegreeTargetLockModeVector_size(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public Prism360DegreeTargetLockModeProxy getitem(int index) {
    // No range check is made here; the index is passed to native code unchanged, and any error it
    // reports is rethrown by the check below.
    Prism360DegreeTargetLockModeProxy ret = (Prism360DegreeTargetLockModeProxy)NativeMethods.CSharp_Prism360DegreeTargetLockModeVector_getitem(swigCPtr, index);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public Prism360DegreeTargetLockModeVector() : this(NativeMethods.CSharp_new_Prism360DegreeTargetLockModeVector(), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

}

}
