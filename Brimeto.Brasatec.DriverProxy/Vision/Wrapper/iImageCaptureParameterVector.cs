/*
 * Wraps a native vector of capture parameters and exposes it as an IEnumerable through size and
 * index calls. Each read creates a new wrapper that does not own the element, so the vector stays
 * the owner. The nested enumerator holds the vector and an index, and it reads Count again on each
 * step.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;

public class IImageCaptureParameterVector : IEnumerable<IImageCaptureParameterProxy> {
    private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IImageCaptureParameterVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A vector built here is owned, so Dispose deletes it.
  /// </summary>
  public IImageCaptureParameterVector() : this(global::ImagingProperties.NativeMethods.new_IImageCaptureParameterVector(), true) {
    if (global::ImagingProperties.NativeMethods.ErrorState.Pending)
      throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
  }

  internal static HandleRef getCPtr(IImageCaptureParameterVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImageCaptureParameterVector() {
  Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::ImagingProperties.NativeMethods.delete_IImageCaptureParameterVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public uint size() {
    // Each call checks ErrorState after the native call.
    uint result = global::ImagingProperties.NativeMethods.IImageCaptureParameterVector_size(swigCPtr);
    if (global::ImagingProperties.NativeMethods.ErrorState.Pending)
      throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
    return result;
  }

  public IImageCaptureParameterProxy getitem(int index) {
    IntPtr cPtr = global::ImagingProperties.NativeMethods.IImageCaptureParameterVector_getitem(swigCPtr, index);
    // The wrapper is created with ownership false, so disposing an item never deletes the element
    // inside the vector. A zero pointer gives null. Each call creates a new wrapper, so compare
    // items with Equals, not by reference.
    IImageCaptureParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new IImageCaptureParameterProxy(cPtr, false);
    if (global::ImagingProperties.NativeMethods.ErrorState.Pending)
      throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public IImageCaptureParameterProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // The unsigned native size is cast to int.
      return (int)size();
    }
  }

  System.Collections.Generic.IEnumerator<IImageCaptureParameterProxy> System.Collections.Generic.IEnumerable<IImageCaptureParameterProxy>.GetEnumerator() {
    return new IImageCaptureParameterVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new IImageCaptureParameterVectorEnumerator(this);
  }

  /// <summary>
  /// foreach binds to this public method, so it gets the concrete enumerator type.
  /// </summary>
  public IImageCaptureParameterVectorEnumerator GetEnumerator() {
    return new IImageCaptureParameterVectorEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class IImageCaptureParameterVectorEnumerator : System.Collections.Generic.IEnumerator<IImageCaptureParameterProxy>, IEnumerator {
    private IImageCaptureParameterVector collectionRef;
    /// <summary>
    /// The value -1 means no element has been read yet.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Holds the wrapper fetched by the last successful MoveNext. Current returns it without
    /// another native call.
    /// </summary>
    private object currentObject;

    public IImageCaptureParameterVectorEnumerator(IImageCaptureParameterVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public IImageCaptureParameterProxy Current {
      get {
        // Current throws before the first MoveNext, or when the index has passed the vector's
        // present Count.
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (IImageCaptureParameterProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // Count is read again on each call. For a size of 2, the index moves from -1 to 0, then to
      // 1, and the third call returns false.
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
    /// Resets the same state as Reset. Nothing native is held, so there is nothing to free.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }
}

}
