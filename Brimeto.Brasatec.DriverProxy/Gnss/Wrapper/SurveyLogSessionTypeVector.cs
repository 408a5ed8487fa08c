/*
 * Wraps a native list of survey log session items so C# code can read its length, index into it
 * and iterate it with foreach. Every read passes the handle in swigCPtr to a NativeGnss call, and
 * afterwards any exception NativeGnss holds as pending is thrown. The nested enumerator asks the
 * vector for Count and for each item on every step rather than copying the list. The native list
 * is released by Dispose or the finalizer only when this wrapper was created as its owner.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using App.ElectronicBubble;

public class SurveyLogSessionTypeVector : IEnumerable<SurveyLogSessionTypeProxy>, IEnumerable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native list; the public parameterless
  /// constructor passes true.
  /// </summary>
  internal SurveyLogSessionTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of this
  /// method throwing.
  /// </summary>
  internal static HandleRef GetHandleRef(SurveyLogSessionTypeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SurveyLogSessionTypeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock keeps an explicit Dispose and the finalizer from both deleting; clearing
    // swigCMemOwn before the delete also stops a second delete, and the zeroed handle makes later
    // Dispose calls skip this block.
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_SurveyLogSessionTypeVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public SurveyLogSessionTypeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // Size returns uint; the enumerator and callers compare indexes against this int value.
      return (int)Size();
    }
  }

  IEnumerator<SurveyLogSessionTypeProxy> IEnumerable<SurveyLogSessionTypeProxy>.GetEnumerator() {
    return new SurveyLogSessionTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new SurveyLogSessionTypeVectorEnumerator(this);
  }

  /// <summary>
  /// This public overload lets foreach use the concrete enumerator type without going through the
  /// interfaces.
  /// </summary>
  public SurveyLogSessionTypeVectorEnumerator GetEnumerator() {
    return new SurveyLogSessionTypeVectorEnumerator(this);
  }

  public sealed class SurveyLogSessionTypeVectorEnumerator : IEnumerator<SurveyLogSessionTypeProxy>, System.IDisposable, IEnumerator
   {
    private SurveyLogSessionTypeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public SurveyLogSessionTypeVectorEnumerator(SurveyLogSessionTypeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    public SurveyLogSessionTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // Count is read again here, so a list that shrank after the last MoveNext makes a stale
        // index throw.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (SurveyLogSessionTypeProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // Count is read on every step; with Count 2 the index goes -1, 0, 1, and the third call
      // returns false because 2 < 2 fails, leaving the index at 1.
      int size = collectionRef.Count;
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

    /// <summary>
    /// Only the enumeration state is rewound; the native list is not touched.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public uint Size() {
    uint ret = NativeGnss.CSharp_SurveyLogSessionTypeVector_size(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public SurveyLogSessionTypeProxy getitem(int index) {
    SurveyLogSessionTypeProxy ret = (SurveyLogSessionTypeProxy)NativeGnss.CSharp_SurveyLogSessionTypeVector_getitem(swigCPtr, index);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public SurveyLogSessionTypeVector() : this(NativeGnss.CSharp_new_SurveyLogSessionTypeVector__SWIG_0(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
