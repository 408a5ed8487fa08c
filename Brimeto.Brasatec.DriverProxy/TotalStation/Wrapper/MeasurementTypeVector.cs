/*
 * Presents a native sequence of measurement types as a read-only enumerable collection. The
 * indexer and Count forward to getitem and size, which call the native vector through the held
 * HandleRef and rethrow any pending native exception. The nested enumerator walks indices from
 * zero to Count minus one and fetches each element once through the indexer. Dispose frees the
 * native vector only when the ownership flag from construction is set.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class MeasurementTypeVector : global::System.Collections.Generic.IEnumerable<MeasurementTypeProxy> 
 {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal MeasurementTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef keeps this wrapper reachable for the length of each native call, so the finalizer
    // cannot release the native vector while a call is still using it.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(MeasurementTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~MeasurementTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Ownership is cleared before the delete call and the handle is zeroed afterwards, so a
        // second Dispose or the finalizer finds nothing to free.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.CSharp_delete_MeasurementTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public MeasurementTypeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<MeasurementTypeProxy> global::System.Collections.Generic.IEnumerable<MeasurementTypeProxy>.GetEnumerator() {
    return new MeasurementTypeVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new MeasurementTypeVectorEnumerator(this);
  }

  public MeasurementTypeVectorEnumerator GetEnumerator() {
    return new MeasurementTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class MeasurementTypeVectorEnumerator : global::System.Collections.Generic.IEnumerator<MeasurementTypeProxy>, global::System.Collections.IEnumerator {
    private MeasurementTypeVector collectionRef;
    private int currentIndex;
    private object currentObject;
    public MeasurementTypeVectorEnumerator(MeasurementTypeVector collection) {
      collectionRef = collection;
      // An index of -1 means "before the first element"; Current throws until MoveNext succeeds.
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public MeasurementTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // After MoveNext returns false the index stays on the last element, so this check fires
        // only if the vector has shrunk since.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (MeasurementTypeProxy)currentObject;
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
        // With Count 3, successive calls land on indices 0, 1 and 2, and the fourth returns false
        // without moving.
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
    uint ret = NativeMethods.CSharp_MeasurementTypeVector_size(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public MeasurementTypeProxy getitem(int index) {
    MeasurementTypeProxy ret = (MeasurementTypeProxy)NativeMethods.CSharp_MeasurementTypeVector_getitem(swigCPtr, index);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public MeasurementTypeVector() : this(NativeMethods.CSharp_new_MeasurementTypeVector(), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

}

}
