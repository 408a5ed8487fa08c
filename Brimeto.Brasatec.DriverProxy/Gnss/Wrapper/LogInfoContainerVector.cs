/*
 * Exposes a native vector of log-info containers as a read-only .NET sequence. Count and the
 * indexer call size and getitem in the native library, and each rethrows an exception the native
 * side left pending. The nested enumerator steps through indices, rereading Count every time and
 * building a fresh element wrapper through the indexer on each move.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class LogInfoContainerVector : IEnumerable<LogInfoContainerProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal LogInfoContainerVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(LogInfoContainerVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LogInfoContainerVector() {
    Dispose();
  }

  /// <summary>
  /// Only an owning wrapper deletes the native vector; ownership is cleared before the delete, so a
  /// second Dispose or the finalizer does no more than skip the zeroed pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_LogInfoContainerVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public LogInfoContainerProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  IEnumerator<LogInfoContainerProxy> IEnumerable<LogInfoContainerProxy>.GetEnumerator() {
    return new LogInfoContainerVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new LogInfoContainerVectorEnumerator(this);
  }

  public LogInfoContainerVectorEnumerator GetEnumerator() {
    return new LogInfoContainerVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class LogInfoContainerVectorEnumerator : IEnumerator<LogInfoContainerProxy>, IDisposable, System.Collections.IEnumerator {
    private LogInfoContainerVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public LogInfoContainerVectorEnumerator(LogInfoContainerVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null; }

    // Type-safe version of IEnumerator.Current
    public LogInfoContainerProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Once the index reaches the last element MoveNext stops advancing, so this branch fires
        // only when the vector has shrunk since the last move.
        if (currentIndex > collectionRef.Count - 1)
          throw new  InvalidOperationException("Enumeration finished.");
        return (LogInfoContainerProxy)currentObject;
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
      // With Count 2, moves from -1 and 0 succeed and the third fails because 1+1<2 is false; with
      // Count 0 the first move fails.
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
    uint ret = NativeGnss.CSharp_LogInfoContainerVector_size(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public LogInfoContainerProxy getitem(int index) {
    IntPtr cPtr = NativeGnss.CSharp_LogInfoContainerVector_getitem(swigCPtr, index);
    // The element wrapper does not own its native object, so disposing or finalizing it never
    // deletes it, and a zero pointer yields null. It is built before the pending-exception check,
    // and because it owns nothing, dropping it on a throw frees nothing.
    LogInfoContainerProxy ret = (cPtr == IntPtr.Zero) ? null : new LogInfoContainerProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public LogInfoContainerVector() : this(NativeGnss.CSharp_new_LogInfoContainerVector(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
