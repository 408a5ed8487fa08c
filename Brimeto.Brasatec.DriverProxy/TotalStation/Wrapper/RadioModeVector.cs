/*
 * Makes a native vector of radio modes readable and enumerable, offering size, indexed access and
 * a foreach enumerator. Each read goes to native code through the stored HandleRef, and each call
 * is followed by a check that turns a pending native exception into a managed throw. The
 * enumerator keeps its own index and cached element, so several enumerators can walk the same
 * vector independently. Whether Dispose deletes the native vector depends on the ownership flag
 * given at construction.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class RadioModeVector : global::System.Collections.Generic.IEnumerable<RadioModeProxy> 
 {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RadioModeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef ties the native pointer to this wrapper so the garbage collector keeps it alive
    // until each native call returns.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(RadioModeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RadioModeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // A wrapper built with cMemoryOwn false only forgets the pointer here; some other owner
        // has to free the native vector.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.CSharp_delete_RadioModeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public RadioModeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // The native size is unsigned and is cast to int for the collection interface.
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<RadioModeProxy> global::System.Collections.Generic.IEnumerable<RadioModeProxy>.GetEnumerator() {
    return new RadioModeVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new RadioModeVectorEnumerator(this);
  }

  /// <summary>
  /// This public overload lets foreach use the concrete enumerator type without going through the
  /// interface.
  /// </summary>
  public RadioModeVectorEnumerator GetEnumerator() {
    return new RadioModeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class RadioModeVectorEnumerator : global::System.Collections.Generic.IEnumerator<RadioModeProxy>, global::System.Collections.IEnumerator {
    private RadioModeVector collectionRef;
    private int currentIndex;
    private object currentObject;
    public RadioModeVectorEnumerator(RadioModeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public RadioModeProxy Current {
      get {
        // Calling Current before the first MoveNext, or after Reset or Dispose, throws.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (RadioModeProxy)currentObject;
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
      // An empty vector makes the first call return false and leaves the index at -1.
      bool moveOkay = (currentIndex+1 < size);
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

    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }

  public uint size() {
    uint ret = NativeMethods.CSharp_RadioModeVector_size(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public RadioModeProxy getitem(int index) {
    // The native result is cast to the proxy type; errors reported by the native side surface
    // through the check below.
    RadioModeProxy ret = (RadioModeProxy)NativeMethods.CSharp_RadioModeVector_getitem(swigCPtr, index);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public RadioModeVector() : this(NativeMethods.CSharp_new_RadioModeVector(), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

}

}
