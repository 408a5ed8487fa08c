/*
 * Presents a native vector of radio sensitivity modes as a read-only .NET sequence. Every Count
 * read and every index lookup is a native call, and the nested enumerator steps through positions
 * by using those two members. The ownership flag decides whether Dispose deletes the native vector
 * or only drops the handle.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using App.ElectronicBubble;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;

public class RadioSensitivityModeVector :  IEnumerable<RadioSensitivityModeProxy>
    {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal RadioSensitivityModeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(RadioSensitivityModeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~RadioSensitivityModeVector() {
    Dispose();
  }

  /// <summary>
  /// The lock makes concurrent Dispose calls take turns, and suppressing finalization stops the
  /// finalizer from running Dispose again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_RadioSensitivityModeVector(swigCPtr);
        }
        // A zero handle marks the wrapper as released, so a second Dispose skips the native
        // delete.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

 
  public RadioSensitivityModeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // Converts the unsigned native size to int for the .NET Count.
      return (int)size();
    }
  }

  
  IEnumerator<RadioSensitivityModeProxy> IEnumerable<RadioSensitivityModeProxy>.GetEnumerator() {
    return new RadioSensitivityModeVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new RadioSensitivityModeVectorEnumerator(this);
  }

  /// <summary>
  /// The public GetEnumerator returns the concrete enumerator type, which foreach picks up, while
  /// the two explicit versions serve interface callers.
  /// </summary>
  public RadioSensitivityModeVectorEnumerator GetEnumerator() {
    return new RadioSensitivityModeVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class RadioSensitivityModeVectorEnumerator : System.Collections.IEnumerator, IEnumerator<RadioSensitivityModeProxy>
   {
        
    private RadioSensitivityModeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    

    public RadioSensitivityModeVectorEnumerator(RadioSensitivityModeVector collection) {
      collectionRef = collection;
      // Starting at -1 means Current throws until the first MoveNext.
      currentIndex = -1;
      currentObject = null;
    }

    

    // Type-safe iterator Current
    public RadioSensitivityModeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Because a failed MoveNext leaves the index on the last element, this check fires only
        // when the vector has shrunk below the current position.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (RadioSensitivityModeProxy)currentObject;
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
      // Count is fetched again on each step. For two items, the first two calls move to indices 0
      // and 1 and return true, and the third returns false without changing the index.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size);
      if (!moveOkay) {
        return false;
      }
      currentIndex++;
      // The element is cached when the enumerator moves, and Current returns that cached value.
      currentObject = collectionRef [currentIndex];
      return moveOkay;
    }
      



    // Type-unsafe IEnumerator.Reset
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }
        
    /// <summary>
    /// Does the same as Reset and leaves the vector untouched.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public uint size() {
    uint ret = NativeGnss.CSharp_RadioSensitivityModeVector_size(swigCPtr);
    // Native code records errors rather than throwing across the boundary, so each call is
    // followed by this check.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public RadioSensitivityModeProxy getitem(int index) {
    int ret = NativeGnss.CSharp_RadioSensitivityModeVector_getitem(swigCPtr, index);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    // The native getitem yields an int, which is cast to RadioSensitivityModeProxy.
    return (RadioSensitivityModeProxy)ret;
  }

  /// <summary>
  /// Allocates a native vector owned by this wrapper, and throws if that allocation reported an
  /// error.
  /// </summary>
  public RadioSensitivityModeVector() : this((IntPtr) NativeGnss.CSharp_new_RadioSensitivityModeVector(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
