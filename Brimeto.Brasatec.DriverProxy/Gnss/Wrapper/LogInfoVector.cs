/*
 * Presents a native vector of log-info items as a read-only IEnumerable<ILogInfoProxy>. Count and
 * the indexer go straight to the native size and getitem calls. The nested enumerator moves an
 * index up from -1 and asks the vector for its size at every step, so it follows the current
 * native contents rather than a snapshot. On Dispose the vector frees its native storage only when
 * it owns the pointer, which the public constructor arranges.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

public class LogInfoVector : IEnumerable<ILogInfoProxy>
 {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal LogInfoVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // HandleRef ties the pointer to this wrapper, so the wrapper stays reachable, and its
    // finalizer cannot run, while a native call that uses the handle is in progress.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(LogInfoVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LogInfoVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_LogInfoVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public ILogInfoProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  System.Collections.Generic.IEnumerator<ILogInfoProxy> System.Collections.Generic.IEnumerable<ILogInfoProxy>.GetEnumerator() { 
      return new LogInfoVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
      return new LogInfoVectorEnumerator(this);
  }

  public LogInfoVectorEnumerator GetEnumerator() {
      return new LogInfoVectorEnumerator(this);
  }

  
  // Type-safe enumerator.
  public sealed class LogInfoVectorEnumerator : IEnumerator<ILogInfoProxy>, IDisposable
  {
    private LogInfoVector collectionRef;
    private int currentIndex;
    private object currentObject;
    public LogInfoVectorEnumerator(LogInfoVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }
    
    // Implement IEnumerator.Current returns ILogInfoProxy.
    public ILogInfoProxy Current {
      get {
        if ( currentIndex == -1 )
          throw new System.InvalidOperationException( "Enumeration not started." );
        // When MoveNext returns false it leaves currentIndex on the last item, so this throws only
        // if the native vector has shrunk below the index since the last step.
        if ( currentIndex > collectionRef.Count - 1 )
          throw new System.InvalidOperationException( "Enumeration finished." );
        return (ILogInfoProxy)currentObject;
      }
    }
    
    // Implement IEnumerator.Current for regular enumerators.
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    // implemented as required by IEnumerator<ILogInfoProxy>
    public bool MoveNext() {
      int size = collectionRef.Count;
      // Example: with three items, three calls succeed and the index goes -1, 0, 1, 2; the fourth
      // call sees 3 < 3 is false and returns false without moving.
      bool moveOkay = (currentIndex + 1 < size) ? true : false;
      if ( moveOkay ) {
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
    uint ret = NativeGnss.CSharp_LogInfoVector_size(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public ILogInfoProxy getitem(int index) {
    IntPtr tmpRet = NativeGnss.CSharp_LogInfoVector_getitem(swigCPtr, index);
    // A zero pointer from the native side becomes null; any other pointer is wrapped with
    // ownership set to false.
    ILogInfoProxy ret = (tmpRet == IntPtr.Zero) ? null : new ILogInfoProxy(tmpRet, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public LogInfoVector() : this(NativeGnss.CSharp_new_LogInfoVector(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
