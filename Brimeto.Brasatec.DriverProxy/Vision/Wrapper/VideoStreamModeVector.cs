using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using ImagingProperties;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

/// <summary>
/// Owning wrapper around a native vector of stream modes, exposed as a read-only indexed,
/// enumerable list.
/// </summary>
public class VideoStreamModeVector : IEnumerable<VideoStreamModeProxy> 
 {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal VideoStreamModeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(VideoStreamModeVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~VideoStreamModeVector() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        // Ownership is dropped before deleting so repeated Dispose calls never free the vector
        // twice.
        swigCMemOwn = false;
        NativeMethods.delete_VideoStreamModeVector(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
    }
  }

  public VideoStreamModeProxy this[int index]  {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // Narrows the native unsigned size to int; a size above int.MaxValue would turn negative.
      return (int)size();
    }
  }

  //see https://msdn.microsoft.com/en-us/library/78dfe2yb.aspx
  //since the swig generated VideoStreamModeVector doesn't implement IEnumerable,
  //swig will not enumerate through VideoStreamModeVector, so implement a hand coded enumerator
  System.Collections.Generic.IEnumerator<VideoStreamModeProxy> System.Collections.Generic.IEnumerable<VideoStreamModeProxy>.GetEnumerator() {
    return new VideoStreamModeVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new VideoStreamModeVectorEnumerator(this);
  }

  public VideoStreamModeVectorEnumerator GetEnumerator() {
    return new VideoStreamModeVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class VideoStreamModeVectorEnumerator : System.Collections.Generic.IEnumerator<VideoStreamModeProxy>
    , System.Collections.IEnumerator
   {
    private VideoStreamModeVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public VideoStreamModeVectorEnumerator(VideoStreamModeVector collection) {
      collectionRef = collection;
      // Index -1 means before the first element, which Current rejects until MoveNext succeeds.
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public VideoStreamModeProxy Current {
      get {
        if (currentIndex == -1)
          throw new System.InvalidOperationException("Enumeration not started.");
        // Count is read again on every access, so a vector that shrank under the enumerator
        // reports it as finished.
        if (currentIndex > collectionRef.Count - 1)
          throw new System.InvalidOperationException("Enumeration finished.");
        return (VideoStreamModeProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      // The size is fetched from native code on each step, so growth or shrinking during
      // enumeration changes where it stops; an empty vector returns false at once.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        // The element is fetched and cached at move time, so Current returns that value even if
        // the native item changes later.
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
    uint ret = NativeMethods.VideoStreamModeVector_size(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public VideoStreamModeProxy getitem(int index) {
    // Out-of-range indexes are not checked here; any native failure surfaces through the pending
    // error state below.
    VideoStreamModeProxy ret = (VideoStreamModeProxy)NativeMethods.VideoStreamModeVector_getitem(swigCPtr, index);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates an empty native vector owned by this wrapper; a pending native error throws before the
  /// object is usable.
  /// </summary>
  public VideoStreamModeVector() : this(NativeMethods.new_VideoStreamModeVector(), true) {
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

}

}
