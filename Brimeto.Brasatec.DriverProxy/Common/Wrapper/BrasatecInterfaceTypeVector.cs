/*
 * Presents a native sequence of interface-type entries as a read-only managed collection that can
 * be indexed and enumerated. Count and the indexer call the native size and getitem functions
 * directly, so every read reflects the native sequence as it is at that moment. The nested
 * enumerator advances one index per MoveNext through the indexer and caches each item for Current.
 * Native memory is released by Dispose or the finalizer only when the ownership flag is set; the
 * parameterless constructor creates a native vector that this wrapper owns.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverProxy.Common;

namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

  public class BrasatecInterfaceTypeVector : IEnumerable<BrasatecInterfaceTypeProxy>, IEnumerable {
    /// <summary>
    /// Native address of the vector; it is zeroed by Dispose, after which it is passed as is to
    /// native calls.
    /// </summary>
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;
    
    public BrasatecInterfaceTypeVector(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    public static HandleRef getCPtr(BrasatecInterfaceTypeVector obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    
    ~BrasatecInterfaceTypeVector() {
      Dispose();
    }
    
    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            TorvaDorCommonPINVOKE.delete_BrasatecInterfaceTypeVector(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// No bounds check is made on the managed side; the index goes straight to getitem, and any
    /// error recorded by native code is rethrown there.
    /// </summary>
    public BrasatecInterfaceTypeProxy this[int index]  {
      get {
        return getitem(index);
      }
    }
    
    public int Count {
      get {
        // The unsigned native size is cast to int; each read makes a fresh native call.
        return (int)size();
      }
    }
    
    IEnumerator<BrasatecInterfaceTypeProxy> IEnumerable<BrasatecInterfaceTypeProxy>.GetEnumerator() {
      return new BrasatecInterfaceTypeVectorEnumerator(this);
    }
    
    IEnumerator IEnumerable.GetEnumerator() {
      return new BrasatecInterfaceTypeVectorEnumerator(this);
    }
    
    /// <summary>
    /// This public overload lets foreach bind to the concrete enumerator; the two interface
    /// versions return the same type.
    /// </summary>
    public BrasatecInterfaceTypeVectorEnumerator GetEnumerator() {
      return new BrasatecInterfaceTypeVectorEnumerator(this);
    }

    // Type-safe enumerator
    public sealed class BrasatecInterfaceTypeVectorEnumerator : IEnumerator<BrasatecInterfaceTypeProxy>, System.IDisposable
    {
      private BrasatecInterfaceTypeVector collectionRef;
      /// <summary>
      /// A value of -1 means positioned before the first element; MoveNext only ever raises it by
      /// one.
      /// </summary>
      private int currentIndex;
      /// <summary>
      /// Holds the item fetched at the last successful MoveNext, so Current makes no native call.
      /// </summary>
      private object currentObject;
      public BrasatecInterfaceTypeVectorEnumerator(BrasatecInterfaceTypeVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
      }

      public BrasatecInterfaceTypeProxy Current {
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          // Compared against the live Count, so this fires only if the vector has dropped below
          // the stored index since that item was read.
          if (currentIndex > collectionRef.Count - 1)
            throw new InvalidOperationException("Enumeration finished.");
          return (BrasatecInterfaceTypeProxy)currentObject;
        }
      }

      object System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      public bool MoveNext() {
        int size = collectionRef.Count;
        // With Count 2, calls starting at index -1 return true at indices 0 and 1; then 2 < 2
        // fails, the index stays at 1 and Current keeps returning the last item.
        bool moveOkay = (currentIndex+1 < size) && (size != 0);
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

      /// <summary>
      /// Only rewinds the position; neither the vector nor any item already returned is disposed.
      /// </summary>
      public void Dispose() {
          currentIndex = -1;
          currentObject = null;
      }
    }

  public BrasatecInterfaceTypeVector() : this(TorvaDorCommonPINVOKE.new_BrasatecInterfaceTypeVector(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint size() {
    uint ret = TorvaDorCommonPINVOKE.BrasatecInterfaceTypeVector_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public BrasatecInterfaceTypeProxy getitem(int index) {
    // The index and handle are passed through unchanged; any pending native exception is rethrown
    // before the item reaches the caller.
    BrasatecInterfaceTypeProxy ret = (BrasatecInterfaceTypeProxy)TorvaDorCommonPINVOKE.BrasatecInterfaceTypeVector_getitem(swigCPtr, index);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
