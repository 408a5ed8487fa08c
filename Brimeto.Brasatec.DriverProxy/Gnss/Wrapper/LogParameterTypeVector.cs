/*
 * Exposes a native vector of log-parameter type values as a read-only
 * IEnumerable<LogParameterTypeProxy>, and reads the size and items through NativeGnss on every
 * access. Items cross the boundary as integers and are cast straight to the enum, so no item needs
 * a wrapper or carries ownership. The nested enumerator steps an index up from -1 and reads Count
 * again on each move. On Dispose the vector deletes its native storage only when it owns the
 * pointer.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

public class LogParameterTypeVector : IEnumerable<LogParameterTypeProxy> {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal LogParameterTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(LogParameterTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~LogParameterTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // Ownership is dropped before the delete, so the finalizer, which also calls Dispose,
          // cannot free the same native vector a second time.
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_LogParameterTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Finalization is suppressed even when the handle is already zero, so an explicit Dispose
      // always leaves nothing for the finalizer to do.
      GC.SuppressFinalize(this);
    }
  }

  public LogParameterTypeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      return (int)size();
    }
  }

  System.Collections.Generic.IEnumerator<LogParameterTypeProxy> System.Collections.Generic.IEnumerable<LogParameterTypeProxy>.GetEnumerator() { 
      return new LogParameterTypeVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
      return new LogParameterTypeVectorEnumerator(this);
  }

  public LogParameterTypeVectorEnumerator GetEnumerator() {
      return new LogParameterTypeVectorEnumerator(this);
  }

  
  // Type-safe enumerator.
  public sealed class LogParameterTypeVectorEnumerator : IEnumerator<LogParameterTypeProxy>, IDisposable
  {
    private LogParameterTypeVector collectionRef;
    private int currentIndex;
    private object currentObject;
    public LogParameterTypeVectorEnumerator(LogParameterTypeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }
    
    // Implement IEnumerator.Current returns LogParameterTypeProxy.
    public LogParameterTypeProxy Current {
      get {
        if ( currentIndex == -1 )
          throw new System.InvalidOperationException( "Enumeration not started." );
        // After the last successful MoveNext the index stays on the final item, so this fires only
        // when the native vector has become shorter since then.
        if ( currentIndex > collectionRef.Count - 1 )
          throw new System.InvalidOperationException( "Enumeration finished." );
        return (LogParameterTypeProxy)currentObject;
      }
    }
    
    // Implement IEnumerator.Current for regular enumerators.
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    // implemented as required by IEnumerator<LogParameterTypeProxy>
    public bool MoveNext() {
      int size = collectionRef.Count;
      // Example: for two items, the moves from -1 to 0 and then to 1 succeed; the next call sees 2
      // < 2 is false and leaves the index at 1.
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
    uint ret = NativeGnss.CSharp_LogParameterTypeVector_size(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public LogParameterTypeProxy getitem(int index) {
    // The cast does not reject an integer outside the enum's declared members; such a value comes
    // through unchanged.
    LogParameterTypeProxy ret = (LogParameterTypeProxy)NativeGnss.CSharp_LogParameterTypeVector_getitem(swigCPtr, index);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public LogParameterTypeVector() : this(NativeGnss.CSharp_new_LogParameterTypeVector(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
