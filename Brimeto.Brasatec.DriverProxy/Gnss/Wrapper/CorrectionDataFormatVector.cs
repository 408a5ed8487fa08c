/*
 * Wraps a native list of correction data formats so managed code can count it, index it and
 * iterate over it. Reads go through NativeGnss with the held handle, and each native call is
 * followed by a check that rethrows any pending native error. The nested enumerator re-reads Count
 * and fetches each item through the indexer as it advances. The native list is deleted on Dispose
 * or finalization only when this wrapper was created as its owner.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using App.ElectronicBubble;

public class CorrectionDataFormatVector : IEnumerable<CorrectionDataFormatProxy>, IEnumerable {
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native list; Dispose clears it first, so the delete
  /// runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal CorrectionDataFormatVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(CorrectionDataFormatVector obj) {
    // A null vector becomes a zero handle instead of a null reference here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CorrectionDataFormatVector() {
    Dispose();
  }

  public virtual void Dispose() {
    // Shared by the finalizer and explicit calls. A wrapper that does not own the list just drops
    // its handle and leaves the native list in place.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_CorrectionDataFormatVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public CorrectionDataFormatProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)Size();
    }
  }

  IEnumerator<CorrectionDataFormatProxy> IEnumerable<CorrectionDataFormatProxy>.GetEnumerator() {
    return new CorrectionDataFormatVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new CorrectionDataFormatVectorEnumerator(this);
  }

  public CorrectionDataFormatVectorEnumerator GetEnumerator() {
    return new CorrectionDataFormatVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class CorrectionDataFormatVectorEnumerator : IEnumerator<CorrectionDataFormatProxy>
  , System.Collections.IEnumerator
   {
    private CorrectionDataFormatVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public CorrectionDataFormatVectorEnumerator(CorrectionDataFormatVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public CorrectionDataFormatProxy Current {
      get {
        if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        // Fires only when the list has shrunk since the last step, for example when the index is 1
        // and Count has become 1.
        if (currentIndex > collectionRef.Count - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        return (CorrectionDataFormatProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // Because Count comes from native code on each call, changes to the list during iteration
      // move the end point.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        // The item is fetched once per step and kept for Current, so Current makes no further
        // native calls.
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

  public uint Size() {
    uint ret = NativeGnss.CSharp_CorrectionDataFormatVector_size(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public CorrectionDataFormatProxy getitem(int index) {
    // The native result is cast straight to CorrectionDataFormatProxy, with no pointer wrapping or
    // null check as in the Bluetooth vector.
    CorrectionDataFormatProxy ret = (CorrectionDataFormatProxy)NativeGnss.CSharp_CorrectionDataFormatVector_getitem(swigCPtr, index);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Creates a new native list owned by this wrapper.
  /// </summary>
  public CorrectionDataFormatVector() : this(NativeGnss.CSharp_new_CorrectionDataFormatVector(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
