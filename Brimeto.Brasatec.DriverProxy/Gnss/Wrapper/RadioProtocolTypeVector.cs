/*
 * Presents a native vector of radio protocol types as a read-only .NET sequence. Count and the
 * indexer each call the native size and getitem functions, and the nested enumerator walks indices
 * 0 to Count-1 through the indexer. Dispose deletes the native vector only when this wrapper owns
 * it.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using App.ElectronicBubble;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;

public class RadioProtocolTypeVector :  IEnumerable<RadioProtocolTypeProxy>
    {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RadioProtocolTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(RadioProtocolTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RadioProtocolTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // Deletion happens only for owned memory, and the handle is then zeroed so that a repeated
      // Dispose or the finalizer does no native work.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_RadioProtocolTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

 
  public RadioProtocolTypeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // The native size is unsigned and is cast to int to serve as the .NET Count.
      return (int)size();
    }
  }

  
  IEnumerator<RadioProtocolTypeProxy> IEnumerable<RadioProtocolTypeProxy>.GetEnumerator() {
    return new RadioProtocolTypeVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new RadioProtocolTypeVectorEnumerator(this);
  }

  /// <summary>
  /// Because this returns the concrete enumerator type, foreach uses it directly.
  /// </summary>
  public RadioProtocolTypeVectorEnumerator GetEnumerator() {
    return new RadioProtocolTypeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class RadioProtocolTypeVectorEnumerator : System.Collections.IEnumerator, IEnumerator<RadioProtocolTypeProxy>
   {
        
    private RadioProtocolTypeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    

    public RadioProtocolTypeVectorEnumerator(RadioProtocolTypeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    

    // Type-safe iterator Current
    public RadioProtocolTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // MoveNext never advances past the last index, so this throws only if the vector shrank
        // below an index that was already reached.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (RadioProtocolTypeProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    // Type-unsafe IEnumerator.MoveNext
    public bool MoveNext() {
      // The size is read from native code on every step, so changes to the vector during
      // enumeration move the stopping point. With three items, calls return true at indices 0, 1
      // and 2, then false while the index stays at 2.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size);
      if (!moveOkay) {
        return false;
      }
      currentIndex++;
      // Each element is fetched here, so Current makes no native call.
      currentObject = collectionRef [currentIndex];
      return moveOkay;
    }
      



    // Type-unsafe IEnumerator.Reset
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }
        
    /// <summary>
    /// Only resets the enumerator's state; the vector itself is not disposed.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public uint size() {
    uint ret = NativeGnss.CSharp_RadioProtocolTypeVector_size(swigCPtr);
    // A failure in native code is stored as pending and rethrown as a .NET exception right after
    // the call.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public RadioProtocolTypeProxy getitem(int index) {
    int ret = NativeGnss.CSharp_RadioProtocolTypeVector_getitem(swigCPtr, index);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    // The element comes back from native code as an int and is cast to RadioProtocolTypeProxy.
    return (RadioProtocolTypeProxy)ret;
  }

  /// <summary>
  /// Creates a native vector that this wrapper owns, so Dispose will delete it.
  /// </summary>
  public RadioProtocolTypeVector() : this((IntPtr) NativeGnss.CSharp_new_RadioProtocolTypeVector(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
