/*
 * Wraps a native vector of receiver file records and lets managed code count it, index it and walk
 * it with foreach. Count and the indexer forward to size and getitem, which call native code. The
 * nested enumerator uses both: it re-reads Count on every MoveNext and fetches each item by index.
 * Items come back as non-owning ReceiverFileInfoProxy wrappers. The vector deletes its own native
 * storage on Dispose only when it was created as the owner.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using App.ElectronicBubble;

public class ReceiverFileInfoVector : IEnumerable<ReceiverFileInfoProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  // Needed for explicitly implementing IEnumerable<ReceiverFileInfoProxy>
  IEnumerator<ReceiverFileInfoProxy> IEnumerable<ReceiverFileInfoProxy>.GetEnumerator() {
    return new ReceiverFileInfoVectorEnumerator(this);
  }

  // Needed for explicitly implementing IEnumerable
  IEnumerator IEnumerable.GetEnumerator() {
    return new ReceiverFileInfoVectorEnumerator(this);
  }

  /// <summary>
  /// This public overload returns the concrete enumerator type, and foreach binds to it ahead of
  /// the interface versions.
  /// </summary>
  public ReceiverFileInfoVectorEnumerator GetEnumerator() {
    return new ReceiverFileInfoVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class ReceiverFileInfoVectorEnumerator : System.Collections.Generic.IEnumerator<ReceiverFileInfoProxy>,
                                             System.Collections.IEnumerator 
  {
    private ReceiverFileInfoVector collectionRef;
    /// <summary>
    /// -1 means before the first item; MoveNext advances it one step at a time, up to Count - 1.
    /// </summary>
    private int currentIndex;
    private object currentObject;

    public ReceiverFileInfoVectorEnumerator(ReceiverFileInfoVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    public ReceiverFileInfoProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // This case arises if the vector shrank after the item was fetched, since MoveNext itself
        // never moves past Count - 1.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (ReceiverFileInfoProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // For an empty vector size is 0, so 0 < 0 fails and the first call returns false with
      // nothing fetched.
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

  public ReceiverFileInfoProxy this[int index]  
  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // The native size is unsigned, and the cast to int would turn sizes above int.MaxValue
      // negative.
      return (int)size();
    }
  }

  internal ReceiverFileInfoVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ReceiverFileInfoVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ReceiverFileInfoVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_ReceiverFileInfoVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public uint size() {
    uint ret = NativeGnss.CSharp_ReceiverFileInfoVector_size(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public ReceiverFileInfoProxy getitem(int index) {
    IntPtr cPtr = NativeGnss.CSharp_ReceiverFileInfoVector_getitem(swigCPtr, index);
    // A zero pointer becomes null. Otherwise the item wrapper does not own its native record, so
    // disposing it leaves the vector intact.
    ReceiverFileInfoProxy ret = (cPtr == IntPtr.Zero) ? null : new ReceiverFileInfoProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public ReceiverFileInfoVector() : this(NativeGnss.CSharp_new_ReceiverFileInfoVector(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
