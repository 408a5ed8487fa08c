/*
 * Wraps a native vector of NmeaDevicePortProxy values so managed code can read its size, index
 * into it and walk it with foreach. The wrapper holds a native pointer and an ownership flag, and
 * Dispose or the finalizer deletes the native vector only while that flag is set. Each read calls
 * a NativeGnss entry point and then rethrows any exception the native side left pending. The
 * nested enumerator asks the vector for Count and an item on every step, so the vector must stay
 * undisposed until enumeration ends.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;

public class NmeaDevicePortVector : global::System.Collections.IEnumerable, global::System.Collections.Generic.IEnumerable<NmeaDevicePortProxy>
 {
  /// <summary>
  /// True when this wrapper must delete the native vector; cleared on the first deletion so the
  /// native object is freed at most once.
  /// </summary>
  protected bool swigCMemOwn;
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  internal NmeaDevicePortVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef keeps this wrapper reachable during any native call that uses the pointer, so the
    // finalizer cannot delete the vector mid-call.
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetNativeHandle(NmeaDevicePortVector obj) {
    // A null wrapper maps to a zero handle, letting callers pass null where the native side takes
    // an empty pointer.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~NmeaDevicePortVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A borrowed vector, whose flag is false, is only detached here and never deleted; the flag
      // is cleared before the delete call so a repeated Dispose finds nothing to free.
      if (swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        global::App.ElectronicBubble.NativeGnss.CSharp_delete_NmeaDevicePortVector(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
    }
  }

    public NmeaDevicePortProxy this[int index]  {
    get {
      return getitem(index);
    }
   }

    public int Count {
    get {
      // The native size is unsigned and cast to int, so a size of 3 gives Count 3.
      return (int)Size();
    }
  }

    global::System.Collections.Generic.IEnumerator<NmeaDevicePortProxy> global::System.Collections.Generic.IEnumerable<NmeaDevicePortProxy>.GetEnumerator() {
    return new NmeaDevicePortVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new NmeaDevicePortVectorEnumerator(this);
  }

  public NmeaDevicePortVectorEnumerator GetEnumerator() {
    return new NmeaDevicePortVectorEnumerator(this);
  }

  

  public sealed class NmeaDevicePortVectorEnumerator : global::System.Collections.Generic.IEnumerator<NmeaDevicePortProxy>, global::System.IDisposable, global::System.Collections.IEnumerator
   {
    private NmeaDevicePortVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public NmeaDevicePortVectorEnumerator(NmeaDevicePortVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    public NmeaDevicePortProxy Current {
      get {
        if (currentIndex == -1) 
          throw new global::System.InvalidOperationException("Enumeration not started.");
        // Count is fetched from the native side on each call, so this throws only when the vector
        // has shrunk below the current index.
        if (currentIndex > collectionRef.Count - 1) 
          throw new global::System.InvalidOperationException("Enumeration finished.");
        return (NmeaDevicePortProxy)currentObject;
      }
    }

    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // For a vector of 2, calls move the index from -1 to 0 and then to 1; the third call finds 2
      // < 2 false, returns false and leaves the index at 1.
      bool moveOkay = (currentIndex+1 < size) && (size > 0);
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

public void Dispose()
{
	currentIndex = -1;
	currentObject = null;
}
  }

  public NmeaDevicePortVector() : this(global::App.ElectronicBubble.NativeGnss.CSharp_new_NmeaDevicePortVector(), true) {
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
  }

  public uint Size() {
    uint ret = global::App.ElectronicBubble.NativeGnss.CSharp_NmeaDevicePortVector_size(swigCPtr);
    // The pending check must follow the native call directly: it takes the error the native side
    // recorded and throws it before the result is used.
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public NmeaDevicePortProxy getitem(int index) {
    int ret = global::App.ElectronicBubble.NativeGnss.CSharp_NmeaDevicePortVector_getitem(swigCPtr, index);
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    // The native item arrives as an int and becomes NmeaDevicePortProxy through an explicit cast.
    return (NmeaDevicePortProxy)ret;
  }

}

}
