/*
 * Exposes a native list of RTX data stream entries to C# as a read-only, enumerable collection.
 * Each wrapper holds a native pointer and a flag saying whether it must free that list. Dispose,
 * called directly or from the finalizer, frees the list at most once. Count and the indexer
 * forward to size and getitem, which call into NativeGnss and rethrow any exception the native
 * side left pending. The nested enumerator walks indices 0 to Count - 1 and fetches each item
 * through the indexer.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class RTXDataStreamVector : System.Collections.Generic.IEnumerable<RTXDataStreamProxy>, System.Collections.IEnumerable {
  /// <summary>
  /// Pairs the native pointer with this wrapper, so the wrapper cannot be collected while a native
  /// call that uses the handle is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when disposing this wrapper must delete the native list; the public constructor sets it,
  /// and the internal constructor takes it from its caller.
  /// </summary>
  protected bool swigCMemOwn;

  internal RTXDataStreamVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(RTXDataStreamVector obj) {
    if (obj != null)
      return obj.swigCPtr;
    else
      return new HandleRef(null, IntPtr.Zero);
  }

  ~RTXDataStreamVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // The flag is cleared before the delete, so a second Dispose, or the finalizer after an
      // explicit Dispose, never deletes the same list twice.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::App.ElectronicBubble.NativeGnss.CSharp_delete_RTXDataStreamVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public RTXDataStreamProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  public sealed class RTXDataStreamVectorEnumerator : System.Collections.Generic.IEnumerator<RTXDataStreamProxy>, System.IDisposable, System.Collections.IEnumerator {
    private RTXDataStreamVector collectionRef;

    private int currentIndex;

    private object currentObject;

    public RTXDataStreamVectorEnumerator(RTXDataStreamVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    public RTXDataStreamProxy Current {
      get {
        if (currentIndex == -1) {
          throw new System.InvalidOperationException("Enumeration not started.");
        }

        // Count is read again on each access. With Count 2, MoveNext leaves the index at 1 after
        // returning false, so this throws only if the native list has shrunk in the meantime.
        if (currentIndex > (collectionRef.Count - 1)) {
          throw new System.InvalidOperationException("Enumeration finished.");
        }

        return (RTXDataStreamProxy)currentObject;
      }
    }

    object System.Collections.IEnumerator.Current {
      get {        
        return Current;
      }
    }

    public bool MoveNext() {
      int n = collectionRef.Count;

      bool moved = (currentIndex + 1) < n;
      if (moved) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      }

      return moved;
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

  System.Collections.Generic.IEnumerator<RTXDataStreamProxy> System.Collections.Generic.IEnumerable<RTXDataStreamProxy>.GetEnumerator() {
    return new RTXDataStreamVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new RTXDataStreamVectorEnumerator(this);
  }

  public RTXDataStreamVectorEnumerator GetEnumerator() {
    return new RTXDataStreamVectorEnumerator(this);
  }

  public uint size() {
    uint ret = global::App.ElectronicBubble.NativeGnss.CSharp_RTXDataStreamVector_size(swigCPtr);
    // A failure recorded by the native call is thrown here instead of returning ret.
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public RTXDataStreamProxy getitem(int index) {
    RTXDataStreamProxy ret = (RTXDataStreamProxy)global::App.ElectronicBubble.NativeGnss.CSharp_RTXDataStreamVector_getitem(swigCPtr, index);
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public RTXDataStreamVector() : this(global::App.ElectronicBubble.NativeGnss.CSharp_new_RTXDataStreamVector(), true) {
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
  }
}
}
