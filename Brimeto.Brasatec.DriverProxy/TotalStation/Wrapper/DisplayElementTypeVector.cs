/*
 * Exposes a native vector of DisplayElementTypeProxy values to .NET code as a read-only collection
 * with an indexer, a Count and foreach support. The native memory is held through a handle and is
 * freed at most once, on Dispose or finalization, and only when the wrapper owns it. After each
 * native call, any pending exception that call flagged is taken and thrown. Iteration uses the
 * nested enumerator, which keeps a position and reads each element through the indexer.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using AutolockCalibrationBridge;

public class DisplayElementTypeVector : IEnumerable<DisplayElementTypeProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DisplayElementTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Allocates a new native vector and takes ownership of it, then throws if the allocation flagged
  /// an exception.
  /// </summary>
  public DisplayElementTypeVector() : this(NativeMethods.new_DisplayElementTypeVector(), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  internal static HandleRef GetHandle(DisplayElementTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~DisplayElementTypeVector() {
    Dispose();
  }

  virtual public void Dispose() {
    lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            NativeMethods.delete_DisplayElementTypeVector(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        // Reached on every path, including when the handle was already zero, so the finalizer
        // never runs after an explicit Dispose.
        GC.SuppressFinalize(this);
      }
  }

  public uint size() {
    uint ret = NativeMethods.DisplayElementTypeVector_size(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public DisplayElementTypeProxy getitem(int index) {
    DisplayElementTypeProxy ret = (DisplayElementTypeProxy)NativeMethods.DisplayElementTypeVector_getitem(swigCPtr, index);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public DisplayElementTypeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // Converts the native unsigned size to int so the type fits the usual .NET Count pattern.
      return (int)size();
    }
  }

  System.Collections.Generic.IEnumerator<DisplayElementTypeProxy> System.Collections.Generic.IEnumerable<DisplayElementTypeProxy>.GetEnumerator() {
    return new DisplayElementTypeVectorEnumerator(this);
  }

  IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new DisplayElementTypeVectorEnumerator(this);
  }

  public DisplayElementTypeVectorEnumerator GetEnumerator() {
    return new DisplayElementTypeVectorEnumerator(this);
  }


  // Type-safe enumerator
  public sealed class DisplayElementTypeVectorEnumerator : IEnumerator<DisplayElementTypeProxy>
  {
    private DisplayElementTypeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public DisplayElementTypeVectorEnumerator(DisplayElementTypeVector collection) 
    {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public DisplayElementTypeProxy Current 
    {
      get 
	  {
	    // Reading Current before the first MoveNext, or after a Reset, throws here.
	    if (currentIndex == -1)
	      throw new System.InvalidOperationException("Enumeration not started."); 
	    if (currentIndex > collectionRef.Count - 1)
	      throw new System.InvalidOperationException("Enumeration finished."); 
	    return (DisplayElementTypeProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object System.Collections.IEnumerator.Current 
    {
      get 
	  {
        // Delegates to the typed Current so the untyped view goes through the same checks.
        return Current;
      }
    }

    public bool MoveNext() 
	{
      int size = this.collectionRef.Count;

      // A move is allowed only while the next index is below the size. For a one-item vector, the
      // first call moves to index 0 and the second returns false.
      bool moveOkay = (currentIndex+1 < size) && (size > 0);
      if (moveOkay) {
        currentIndex++;
        currentObject = this.collectionRef[currentIndex];
      }

	  return moveOkay;
    }

    public void Reset() 
	{
      // Puts the enumerator back before the first element, so MoveNext must be called again before
      // Current.
      currentIndex = -1;
      currentObject = null;
    }

	public void Dispose()
	{
		currentIndex = -1;
		currentObject = null;
	}
  }

} // end of DisplayElementTypeVector
}
