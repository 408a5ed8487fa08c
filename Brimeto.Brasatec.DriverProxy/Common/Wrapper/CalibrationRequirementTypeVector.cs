/*
 * Gives managed code indexed, enumerable, read-only access to a native vector of calibration
 * requirement types. Every read goes through size or getitem, each a native call followed by a
 * check that turns a pending native error into a thrown exception. The enumerator reuses the
 * indexer and Count and never copies the vector, so it sees the native data as it is at each step.
 * Native memory is released by Dispose or the finalizer, but only if this wrapper owns it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

public class CalibrationRequirementTypeVector : IEnumerable<CalibrationRequirementTypeProxy>, IEnumerable {
  /// <summary>
  /// Native address wrapped in a HandleRef, so this object cannot be collected while a native call
  /// is using the address.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// When false, the native vector belongs elsewhere and Dispose only forgets the pointer.
  /// </summary>
  protected bool swigCMemOwn;

  public CalibrationRequirementTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CalibrationRequirementTypeVector obj) {
    // Null gives a zero handle, letting native calls receive an absent vector without a null check
    // here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CalibrationRequirementTypeVector() {
    // Fallback cleanup when Dispose was never called.
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // The owning flag is cleared before deletion so the native vector is deleted at most once.
      // SuppressFinalize then stops the finalizer from repeating the work.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        TorvaDorCommonPINVOKE.delete_CalibrationRequirementTypeVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public CalibrationRequirementTypeProxy this[int index]  {
    get {
      return getitem(index);
    }
  } 

  public int Count {
    get {
      // Each read is a native call, and the unsigned count is cast to int, so a count above
      // int.MaxValue turns negative in an unchecked context.
      return (int)size();
    }
  }

  IEnumerator<CalibrationRequirementTypeProxy> IEnumerable<CalibrationRequirementTypeProxy>.GetEnumerator() {
    return new CalibrationRequirementTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new CalibrationRequirementTypeVectorEnumerator(this);
  }

  /// <summary>
  /// The public, strongly typed overload is what foreach binds to, while the two explicit
  /// implementations serve interface callers with the same enumerator type.
  /// </summary>
  public CalibrationRequirementTypeVectorEnumerator GetEnumerator() {
    return new CalibrationRequirementTypeVectorEnumerator(this);
  }

  public sealed class CalibrationRequirementTypeVectorEnumerator : IEnumerator<CalibrationRequirementTypeProxy>
  {
    private CalibrationRequirementTypeVector collectionRef;
    private int currentIndex;
    /// <summary>
    /// Cached by MoveNext, so Current performs no native fetch.
    /// </summary>
    private object currentObject;

    public CalibrationRequirementTypeVectorEnumerator(CalibrationRequirementTypeVector collection)
    {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }
    public CalibrationRequirementTypeProxy Current
    {
      get
      {
        // Reading Current before the first successful MoveNext, or after Reset, throws.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // The end check compares against a fresh Count. Since a failed MoveNext keeps the last
        // index, it throws only if the vector has shrunk in the meantime.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (CalibrationRequirementTypeProxy)currentObject;
      }
    }

    object System.Collections.IEnumerator.Current
    {
      get { return Current; }
    }

    public bool MoveNext()
    {
      // Example: an empty vector gives size 0, 0 < 0 is false, and the first call returns false
      // with the index still at -1.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay)
      {
        currentIndex++;
        // The element is fetched through the indexer right away, not when Current is read.
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset()
    {
      // Reset and Dispose both return the enumerator to the not-started state, so it can be walked
      // again.
      currentIndex = -1;
      currentObject = null;
    }

    public void Dispose()
    {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public uint size() {
    uint ret = TorvaDorCommonPINVOKE.CalibrationRequirementTypeVector_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CalibrationRequirementTypeProxy getitem(int index) {
    // The value coming back from native code is cast straight to the element type, so no wrapper
    // object or ownership is involved.
    CalibrationRequirementTypeProxy ret = (CalibrationRequirementTypeProxy)TorvaDorCommonPINVOKE.CalibrationRequirementTypeVector_getitem(swigCPtr, index);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates a new native vector owned by this wrapper. A native failure during creation is
  /// rethrown after the base constructor has stored the pointer.
  /// </summary>
  public CalibrationRequirementTypeVector() : this(TorvaDorCommonPINVOKE.new_CalibrationRequirementTypeVector(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
