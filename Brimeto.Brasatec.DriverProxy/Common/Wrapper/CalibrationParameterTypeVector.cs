/*
 * Presents a native sequence of calibration parameter types as a read-only enumerable. The indexer
 * and Count call getitem and size, which go to native functions and rethrow any error the native
 * side left pending. The nested enumerator moves by index and caches each fetched value for
 * Current. Dispose, or the finalizer as a fallback, deletes the native sequence only when this
 * wrapper created or was given ownership of it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

public class CalibrationParameterTypeVector : IEnumerable<CalibrationParameterTypeProxy>, IEnumerable {
  /// <summary>
  /// HandleRef ties the native pointer to this object, so a collection cannot finalize the wrapper
  /// in the middle of a native call that uses it.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Set by the constructor argument or by the parameterless constructor, and decides whether
  /// Dispose deletes the native side.
  /// </summary>
  protected bool swigCMemOwn;

  public CalibrationParameterTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(CalibrationParameterTypeVector obj) {
    // A null wrapper becomes a zero handle instead of throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~CalibrationParameterTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // The flag is reset before the delete call, so a second Dispose, including the one from the
      // finalizer, finds nothing to delete. The handle is zeroed in every case.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        TorvaDorCommonPINVOKE.delete_CalibrationParameterTypeVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public CalibrationParameterTypeProxy this[int index]  {
    get {
      return getitem(index);
    }
  } 

  public int Count {
    get {
      // The unsigned native size is cast to int. Sizes beyond int.MaxValue wrap negative in an
      // unchecked context, which makes enumeration yield nothing.
      return (int)size();
    }
  }

  IEnumerator<CalibrationParameterTypeProxy> IEnumerable<CalibrationParameterTypeProxy>.GetEnumerator() {
    return new CalibrationParameterTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new CalibrationParameterTypeVectorEnumerator(this);
  }

  public CalibrationParameterTypeVectorEnumerator GetEnumerator() {
    return new CalibrationParameterTypeVectorEnumerator(this);
  }

  public sealed class CalibrationParameterTypeVectorEnumerator : IEnumerator<CalibrationParameterTypeProxy>
  {
    private CalibrationParameterTypeVector collectionRef;
    private int currentIndex;
    /// <summary>
    /// Typed as object and cast back in Current, and filled only by MoveNext.
    /// </summary>
    private object currentObject;

    public CalibrationParameterTypeVectorEnumerator(CalibrationParameterTypeVector collection)
    {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }
    public CalibrationParameterTypeProxy Current
    {
      get
      {
        // -1 means MoveNext has not yet succeeded, either at start or after Reset or Dispose.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Count is fetched again here, so this throws only when the vector has become shorter than
        // the current index. A MoveNext that returns false leaves the last index in place.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (CalibrationParameterTypeProxy)currentObject;
      }
    }

    object System.Collections.IEnumerator.Current
    {
      get { return Current; }
    }

    public bool MoveNext()
    {
      // With size 3 the indices visited are 0, 1 and 2. The fourth call sees 2+1 < 3 fail and
      // returns false without touching the index.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay)
      {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset()
    {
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
    uint ret = TorvaDorCommonPINVOKE.CalibrationParameterTypeVector_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public CalibrationParameterTypeProxy getitem(int index) {
    // Unlike the container vector, the native result is converted by a direct cast to the element
    // type, with no pointer wrapping, null check or ownership flag.
    CalibrationParameterTypeProxy ret = (CalibrationParameterTypeProxy)TorvaDorCommonPINVOKE.CalibrationParameterTypeVector_getitem(swigCPtr, index);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Builds a new native sequence and takes ownership of it, then surfaces any native construction
  /// error as an exception.
  /// </summary>
  public CalibrationParameterTypeVector() : this(TorvaDorCommonPINVOKE.new_CalibrationParameterTypeVector(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
