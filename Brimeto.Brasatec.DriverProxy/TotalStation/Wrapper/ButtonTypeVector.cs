/*
 * Wraps a native vector of ButtonTypeProxy items, reached through a handle, as a read-only
 * enumerable .NET collection. Each member forwards to a NativeMethods call and then throws any
 * exception that call left pending, so errors surface right after the call that caused them. The
 * native memory is released once, by Dispose or the finalizer, and only when this wrapper owns it.
 * The nested enumerator walks the vector by index through the indexer and asks the native side for
 * Count on every step.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using AutolockCalibrationBridge;

public class ButtonTypeVector : IEnumerable<ButtonTypeProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// Wraps an existing native pointer. cMemoryOwn decides whether Dispose deletes it, so a borrowed
  /// pointer is never freed here.
  /// </summary>
  internal ButtonTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public ButtonTypeVector() : this(NativeMethods.new_ButtonTypeVector(), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  internal static HandleRef GetHandle(ButtonTypeVector obj) {
    // A null wrapper maps to a zero handle, so callers can pass null straight into native calls.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ButtonTypeVector() {
    Dispose();
  }

  virtual public void Dispose() {
    // The lock keeps an explicit Dispose and the finalizer from deleting the vector twice. Zeroing
    // the handle afterwards means later calls see no pointer.
    lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            NativeMethods.delete_ButtonTypeVector(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
  }

  public uint size() {
    uint ret = NativeMethods.ButtonTypeVector_size(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public ButtonTypeProxy getitem(int index) {
    ButtonTypeProxy ret = (ButtonTypeProxy)NativeMethods.ButtonTypeVector_getitem(swigCPtr, index);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public ButtonTypeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  System.Collections.Generic.IEnumerator<ButtonTypeProxy> System.Collections.Generic.IEnumerable<ButtonTypeProxy>.GetEnumerator() {
    return new ButtonTypeVectorEnumerator(this);
  }

  IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new ButtonTypeVectorEnumerator(this);
  }

  /// <summary>
  /// foreach binds to this public typed GetEnumerator. The two explicit implementations above serve
  /// callers that use the interfaces.
  /// </summary>
  public ButtonTypeVectorEnumerator GetEnumerator() {
    return new ButtonTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class ButtonTypeVectorEnumerator : IEnumerator<ButtonTypeProxy>
  {
    private ButtonTypeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public ButtonTypeVectorEnumerator(ButtonTypeVector collection) 
    {
      collectionRef = collection;
      // -1 marks the position before the first element, so MoveNext has to run before Current can
      // be read.
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public ButtonTypeProxy Current 
    {
      get 
	  {
	    if (currentIndex == -1)
	      throw new System.InvalidOperationException("Enumeration not started."); 
	    if (currentIndex > collectionRef.Count - 1)
	      throw new System.InvalidOperationException("Enumeration finished."); 
	    return (ButtonTypeProxy)currentObject;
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
      int size = this.collectionRef.Count;

      // Example: with three items, successive calls move to indices 0, 1 and 2. The fourth call
      // finds 3 < 3 false and returns false. An empty vector returns false on the first call.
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
		currentIndex = -1;
		currentObject = null;
	}
  }
} // end of ButtonTypeVector
}
