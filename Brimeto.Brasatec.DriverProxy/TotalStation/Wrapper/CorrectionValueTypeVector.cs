/*
 * Presents a native vector of CorrectionValueTypeProxy elements as an IEnumerable while holding
 * only a handle to the native memory. Every native call is followed by a pending-exception check
 * that takes the stored exception and throws it. Ownership of the native vector is fixed at
 * construction: the public constructor creates and owns a new one, while the internal constructor
 * can wrap a pointer it must not free. Enumeration goes through the nested enumerator, which reads
 * items one index at a time via the indexer.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using AutolockCalibrationBridge;

public class CorrectionValueTypeVector : IEnumerable<CorrectionValueTypeProxy> {
  private HandleRef swigCPtr;
  /// <summary>
  /// True only while this wrapper must delete the native vector. Dispose clears it before the
  /// delete so the delete cannot happen twice.
  /// </summary>
  protected bool swigCMemOwn;

  internal CorrectionValueTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef ties the pointer to this object, so the wrapper is not collected while a native
    // call is using it.
    swigCPtr = new HandleRef(this, cPtr);
  }

  public CorrectionValueTypeVector() : this(NativeMethods.new_CorrectionValueTypeVector(), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  internal static HandleRef GetHandle(CorrectionValueTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CorrectionValueTypeVector() {
    // Does anything only if Dispose was never called, because Dispose suppresses finalization.
    Dispose();
  }

  virtual public void Dispose() {
    lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            NativeMethods.delete_CorrectionValueTypeVector(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
  }

  public uint size() {
    uint ret = NativeMethods.CorrectionValueTypeVector_size(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public CorrectionValueTypeProxy getitem(int index) {
    // The index is passed on unchecked. Any error the native call flags is thrown right after it.
    CorrectionValueTypeProxy ret = (CorrectionValueTypeProxy)NativeMethods.CorrectionValueTypeVector_getitem(swigCPtr, index);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public CorrectionValueTypeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  System.Collections.Generic.IEnumerator<CorrectionValueTypeProxy> System.Collections.Generic.IEnumerable<CorrectionValueTypeProxy>.GetEnumerator() {
    return new CorrectionValueTypeVectorEnumerator(this);
  }

  IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new CorrectionValueTypeVectorEnumerator(this);
  }

  public CorrectionValueTypeVectorEnumerator GetEnumerator() {
    return new CorrectionValueTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class CorrectionValueTypeVectorEnumerator : IEnumerator<CorrectionValueTypeProxy>
  {
    private CorrectionValueTypeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public CorrectionValueTypeVectorEnumerator(CorrectionValueTypeVector collection) 
    {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public CorrectionValueTypeProxy Current 
    {
      get 
	  {
	    if (currentIndex == -1)
	      throw new System.InvalidOperationException("Enumeration not started."); 
	    // After MoveNext returns false, the index stays on the last element. This check therefore
	    // fires only if the vector has shrunk below the position already reached.
	    if (currentIndex > collectionRef.Count - 1)
	      throw new System.InvalidOperationException("Enumeration finished."); 
	    return (CorrectionValueTypeProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object System.Collections.IEnumerator.Current 
    {
      get 
	  {
        return Current;
      }
    }

    public bool MoveNext() 
	{
      // Count is fetched from the native side on each step, so items added or removed during a
      // walk change where the walk stops.
      int size = this.collectionRef.Count;

      bool moveOkay = (currentIndex+1 < size) && (size > 0);
      if (moveOkay) {
        currentIndex++;
        currentObject = this.collectionRef[currentIndex];
      }

	  return moveOkay;
    }

    public void Reset() 
	{
      currentIndex = -1;
      currentObject = null;
    }

	public void Dispose()
	{
		// Only resets the position. The vector itself stays alive and is not disposed.
		currentIndex = -1;
		currentObject = null;
	}
  }

} // end of CorrectionValueTypeVector
}
