/*
 * Wraps a native vector of PositioningParameterTypeProxy values for read-only access from managed
 * code: size, indexed lookup and enumeration. The native pointer and an ownership flag travel
 * together; only an owning wrapper deletes the vector, and only once, on Dispose or finalization.
 * Every lookup crosses into NativeGnss and then rethrows any error the native side left pending.
 * The nested enumerator reads Count and one item per step through the vector, which therefore has
 * to outlive the enumeration.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;

public class PositioningParameterTypeVector : global::System.Collections.IEnumerable, global::System.Collections.Generic.IEnumerable<PositioningParameterTypeProxy>
 {
  /// <summary>
  /// Set when this wrapper created the native vector and must free it; Dispose clears it before
  /// deleting so the vector is never freed twice.
  /// </summary>
  protected bool swigCMemOwn;
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal PositioningParameterTypeVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef keeps the wrapper alive across native calls that use the pointer, so finalization
    // cannot free the vector while a call is running.
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetNativeHandle(PositioningParameterTypeVector obj) {
    // A null argument becomes a zero handle, which the native side receives as an empty pointer.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~PositioningParameterTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        global::App.ElectronicBubble.NativeGnss.CSharp_delete_PositioningParameterTypeVector(swigCPtr);
      }
      // The handle is zeroed whether or not the vector was owned, so a disposed wrapper no longer
      // refers to native memory.
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
    }
  }

    public PositioningParameterTypeProxy this[int index]  {
    get {
      return getitem(index);
    }
   }

    public int Count {
    get {
      // Each read of Count is a native call; the unsigned size is cast to int, so a size of 4
      // gives 4.
      return (int)Size();
    }
  }

    global::System.Collections.Generic.IEnumerator<PositioningParameterTypeProxy> global::System.Collections.Generic.IEnumerable<PositioningParameterTypeProxy>.GetEnumerator() {
    return new PositioningParameterTypeVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new PositioningParameterTypeVectorEnumerator(this);
  }

  /// <summary>
  /// The public overload returns the concrete enumerator type, so foreach on a typed variable uses
  /// it directly rather than through the interface.
  /// </summary>
  public PositioningParameterTypeVectorEnumerator GetEnumerator() {
    return new PositioningParameterTypeVectorEnumerator(this);
  }

  

  public sealed class PositioningParameterTypeVectorEnumerator : global::System.Collections.Generic.IEnumerator<PositioningParameterTypeProxy>, global::System.IDisposable, global::System.Collections.IEnumerator
   {
    private PositioningParameterTypeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public PositioningParameterTypeVectorEnumerator(PositioningParameterTypeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    public PositioningParameterTypeProxy Current {
      get {
        if (currentIndex == -1) 
          throw new global::System.InvalidOperationException("Enumeration not started.");
        // Because Count is re-read here, this only throws if the native vector shrank after the
        // last successful MoveNext.
        if (currentIndex > collectionRef.Count - 1) 
          throw new global::System.InvalidOperationException("Enumeration finished.");
        return (PositioningParameterTypeProxy)currentObject;
      }
    }

    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // With size 0 the first call fails at once; with size 3 the index steps -1, 0, 1, 2, and the
      // fourth call returns false with the index still at 2.
      bool moveOkay = (currentIndex+1 < size) && (size > 0);
      if (moveOkay) {
        currentIndex++;
        // The item is fetched and cached here, so Current does not call the native side again.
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
	currentIndex = -1;
	currentObject = null;
}
  }

  public PositioningParameterTypeVector() : this(global::App.ElectronicBubble.NativeGnss.CSharp_new_PositioningParameterTypeVector(), true) {
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
  }

  public uint Size() {
    uint ret = global::App.ElectronicBubble.NativeGnss.CSharp_PositioningParameterTypeVector_size(swigCPtr);
    // The native side records an error rather than throwing across the boundary; this check takes
    // it and throws it here.
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public PositioningParameterTypeProxy getitem(int index) {
    int ret = global::App.ElectronicBubble.NativeGnss.CSharp_PositioningParameterTypeVector_getitem(swigCPtr, index);
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    // The native value is an int, turned into PositioningParameterTypeProxy by an explicit cast.
    return (PositioningParameterTypeProxy)ret;
  }

}

}
