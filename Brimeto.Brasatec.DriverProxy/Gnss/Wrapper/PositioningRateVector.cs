/*
 * Wraps a native vector of PositionRateProxy values so managed code can count, index and enumerate
 * them. A native pointer and an ownership flag are kept side by side, and the vector is deleted
 * only by an owning wrapper, once, through Dispose or the finalizer. Each access calls NativeGnss
 * and then rethrows any exception the native side left pending. The nested enumerator pulls Count
 * and one item through the vector on every step, so the vector must not be disposed
 * mid-enumeration.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;

public class PositioningRateVector : global::System.Collections.IEnumerable, global::System.Collections.Generic.IEnumerable<PositionRateProxy>
 {
  /// <summary>
  /// Marks whether this wrapper owns the native vector; Dispose clears it before deleting so
  /// deletion happens at most once.
  /// </summary>
  protected bool swigCMemOwn;
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal PositioningRateVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // Passing this into HandleRef keeps the wrapper reachable for the length of each native call
    // using the pointer.
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetNativeHandle(PositioningRateVector obj) {
    // Null becomes a zero handle, so null can stand for an empty native pointer.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~PositioningRateVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A non-owning wrapper skips deletion and is only detached by the handle reset below.
      if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        global::App.ElectronicBubble.NativeGnss.CSharp_delete_PositioningRateVector(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
    }
  }

    public PositionRateProxy this[int index]  {
    get {
      return getitem(index);
    }
   }

    public int Count {
    get {
      // Size is unsigned and cast to int; a native size of 5 gives Count 5.
      return (int)Size();
    }
  }

    global::System.Collections.Generic.IEnumerator<PositionRateProxy> global::System.Collections.Generic.IEnumerable<PositionRateProxy>.GetEnumerator() {
    return new PositioningRateVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new PositioningRateVectorEnumerator(this);
  }

  public PositioningRateVectorEnumerator GetEnumerator() {
    return new PositioningRateVectorEnumerator(this);
  }

  

  public sealed class PositioningRateVectorEnumerator : global::System.Collections.Generic.IEnumerator<PositionRateProxy>, global::System.IDisposable, global::System.Collections.IEnumerator
   {
    private PositioningRateVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public PositioningRateVectorEnumerator(PositioningRateVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    public PositionRateProxy Current {
      get {
        if (currentIndex == -1) 
          throw new global::System.InvalidOperationException("Enumeration not started.");
        // Count is read from the native side each time, so this throws only when the vector has
        // shrunk past the index.
        if (currentIndex > collectionRef.Count - 1) 
          throw new global::System.InvalidOperationException("Enumeration finished.");
        return (PositionRateProxy)currentObject;
      }
    }

    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // For a vector of 1, the first call moves the index from -1 to 0 and returns true; the
      // second finds 1 < 1 false and returns false with the index at 0.
      bool moveOkay = (currentIndex+1 < size) && (size > 0);
      if (moveOkay) {
        currentIndex++;
        // The item is cached here, so later reads of Current make no native call.
        currentObject = collectionRef[currentIndex];
      } 
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

public void Dispose()
{
	// Disposing only rewinds this enumerator; the vector it walks is neither disposed nor
	// released.
	currentIndex = -1;
	currentObject = null;
}
  }

  public PositioningRateVector() : this(global::App.ElectronicBubble.NativeGnss.CSharp_new_PositioningRateVector(), true) {
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
  }

  public uint Size() {
    uint ret = global::App.ElectronicBubble.NativeGnss.CSharp_PositioningRateVector_size(swigCPtr);
    // The pending check runs right after the native call, so a native error surfaces here instead
    // of as a bad result.
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public PositionRateProxy getitem(int index) {
    int ret = global::App.ElectronicBubble.NativeGnss.CSharp_PositioningRateVector_getitem(swigCPtr, index);
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    // The int from the native side is turned into PositionRateProxy by an explicit cast.
    return (PositionRateProxy)ret;
  }

}

}
