/*
 * Presents a native sequence of startup-mode entries as a managed collection that can be read by
 * index and enumerated, but not modified from this class. Count and the indexer call native size
 * and getitem on each access, so no snapshot is taken. The nested enumerator steps through indices
 * from 0, reading each item once through the indexer and caching it for Current. Dispose and the
 * finalizer delete the native vector only when this wrapper owns it, which is always the case for
 * the parameterless constructor.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverProxy.Common;

namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

  public class StartupModeVector : IEnumerable<StartupModeProxy>, IEnumerable {
    /// <summary>
    /// Native address of the vector, zeroed by Dispose.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// Decides whether Dispose deletes the native vector or merely drops its address.
    /// </summary>
    protected bool swigCMemOwn;
    
    public StartupModeVector(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }
    
    public static HandleRef getCPtr(StartupModeVector obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }
    
    ~StartupModeVector() {
      Dispose();
    }
    
    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            TorvaDorCommonPINVOKE.delete_StartupModeVector(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    /// <summary>
    /// Index checking is left to native getitem; any error it records is rethrown as a managed
    /// exception.
    /// </summary>
    public StartupModeProxy this[int index]  {
      get {
        return getitem(index);
      }
    }
    
    public int Count {
      get {
        // Each read makes a native size call and casts the unsigned result to int.
        return (int)size();
      }
    }
    
    IEnumerator<StartupModeProxy> IEnumerable<StartupModeProxy>.GetEnumerator() {
      return new StartupModeVectorEnumerator(this);
    }
    
    IEnumerator IEnumerable.GetEnumerator() {
      return new StartupModeVectorEnumerator(this);
    }
    
    /// <summary>
    /// Used directly by foreach, which avoids boxing through the interface; the interface overloads
    /// create the same enumerator.
    /// </summary>
    public StartupModeVectorEnumerator GetEnumerator() {
      return new StartupModeVectorEnumerator(this);
    }

    // Type-safe enumerator
    public sealed class StartupModeVectorEnumerator : IEnumerator<StartupModeProxy>, System.IDisposable
    {
      private StartupModeVector collectionRef;
      /// <summary>
      /// Starts at -1, before the first item; only MoveNext moves it forward, one step at a time.
      /// </summary>
      private int currentIndex;
      /// <summary>
      /// The item read by the last successful MoveNext, returned by Current without calling native
      /// code.
      /// </summary>
      private object currentObject;
      public StartupModeVectorEnumerator(StartupModeVector collection) {
        collectionRef = collection;
        currentIndex = -1;
        currentObject = null;
      }

      public StartupModeProxy Current {
        get {
          if (currentIndex == -1)
            throw new InvalidOperationException("Enumeration not started.");
          // Uses the current Count, so this only triggers if entries were removed after the cached
          // item was read.
          if (currentIndex > collectionRef.Count - 1)
            throw new InvalidOperationException("Enumeration finished.");
          return (StartupModeProxy)currentObject;
        }
      }

      object System.Collections.IEnumerator.Current {
        get {
          return Current;
        }
      }

      public bool MoveNext() {
        int size = collectionRef.Count;
        // With Count 0 this is false at once and the index stays -1, so Current throws "not
        // started"; with Count 3 it succeeds three times and then stops at index 2.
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
      /// Rewinds the enumerator only; the vector and the returned items stay alive.
      /// </summary>
      public void Dispose() {
          currentIndex = -1;
          currentObject = null;
      }
    }

  /// <summary>
  /// The new native vector is owned by this wrapper, so Dispose or the finalizer will delete it.
  /// </summary>
  public StartupModeVector() : this(TorvaDorCommonPINVOKE.new_StartupModeVector(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint size() {
    uint ret = TorvaDorCommonPINVOKE.StartupModeVector_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public StartupModeProxy getitem(int index) {
    // The handle and index go to native getitem unchanged, and any pending native exception is
    // thrown before the item is returned.
    StartupModeProxy ret = (StartupModeProxy)TorvaDorCommonPINVOKE.StartupModeVector_getitem(swigCPtr, index);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
