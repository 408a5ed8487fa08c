/*
 * Presents a native list of satellite mask parameter types as a read-only C# collection that
 * foreach can walk. Count and the indexer go through size and getitem, which cross into NativeGnss
 * and turn any pending native exception into a managed throw. Each wrapper may own its native
 * list, and the list is deleted at most once, whether Dispose is called explicitly or from the
 * finalizer. The nested enumerator reads items one index at a time through the indexer.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class SatelliteMaskParameterTypeVector : System.Collections.Generic.IEnumerable<SatelliteMaskParameterTypeProxy>, System.Collections.IEnumerable {
  /// <summary>
  /// Ties the native pointer to this wrapper, so the garbage collector keeps the wrapper alive
  /// until any native call using the handle returns.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SatelliteMaskParameterTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(SatelliteMaskParameterTypeVector obj) {
    if (obj != null)
      return obj.swigCPtr;
    else
      return new HandleRef(null, IntPtr.Zero);
  }

  ~SatelliteMaskParameterTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing ownership first means a repeated Dispose or a later finalizer run skips the
        // delete. Once the handle is zeroed, the outer check skips the whole block.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::App.ElectronicBubble.NativeGnss.CSharp_delete_SatelliteMaskParameterTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public SatelliteMaskParameterTypeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  /// <summary>
  /// Keeps its own index starting at -1, so Current is invalid until the first MoveNext; Reset and
  /// Dispose both put it back in that state.
  /// </summary>
  public sealed class SatelliteMaskParameterTypeVectorEnumerator : System.Collections.Generic.IEnumerator<SatelliteMaskParameterTypeProxy>, System.IDisposable, System.Collections.IEnumerator {
    private SatelliteMaskParameterTypeVector collectionRef;

    private int currentIndex;

    private object currentObject;

    public SatelliteMaskParameterTypeVectorEnumerator(SatelliteMaskParameterTypeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    public SatelliteMaskParameterTypeProxy Current {
      get {
        if (currentIndex == -1) {
          throw new System.InvalidOperationException("Enumeration not started.");
        }

        if (currentIndex > (collectionRef.Count - 1)) {
          throw new System.InvalidOperationException("Enumeration finished.");
        }

        return (SatelliteMaskParameterTypeProxy)currentObject;
      }
    }

    object System.Collections.IEnumerator.Current {
      get {        
        return Current;
      }
    }

    public bool MoveNext() {
      // Count crosses into native code on each call. For a list of 3, MoveNext returns true three
      // times, moving the index to 0, 1 and 2, then returns false with the index left at 2.
      int n = collectionRef.Count;

      bool moved = (currentIndex + 1) < n;
      if (moved) {
        currentIndex++;
        // The item is fetched once here and cached, so Current does not call getitem again.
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

  System.Collections.Generic.IEnumerator<SatelliteMaskParameterTypeProxy> System.Collections.Generic.IEnumerable<SatelliteMaskParameterTypeProxy>.GetEnumerator() {
    return new SatelliteMaskParameterTypeVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new SatelliteMaskParameterTypeVectorEnumerator(this);
  }

  public SatelliteMaskParameterTypeVectorEnumerator GetEnumerator() {
    return new SatelliteMaskParameterTypeVectorEnumerator(this);
  }

  public uint size() {
    uint ret = global::App.ElectronicBubble.NativeGnss.CSharp_SatelliteMaskParameterTypeVector_size(swigCPtr);
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public SatelliteMaskParameterTypeProxy getitem(int index) {
    SatelliteMaskParameterTypeProxy ret = (SatelliteMaskParameterTypeProxy)global::App.ElectronicBubble.NativeGnss.CSharp_SatelliteMaskParameterTypeVector_getitem(swigCPtr, index);
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public SatelliteMaskParameterTypeVector() : this(global::App.ElectronicBubble.NativeGnss.CSharp_new_SatelliteMaskParameterTypeVector(), true) {
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
  }

}

}
