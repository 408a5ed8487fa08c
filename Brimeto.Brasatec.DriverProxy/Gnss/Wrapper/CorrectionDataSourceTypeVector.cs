/*
 * Presents a native list of correction data source types as a read-only .NET collection that can
 * be indexed and enumerated. Its only state is a HandleRef to the native list and a flag saying
 * whether this wrapper owns it. size and getitem call NativeGnss and then rethrow any exception
 * the native side left pending; Count and the indexer are built on them. The nested enumerator
 * walks indices 0 to Count-1 through the indexer. Dispose frees the native list only when this
 * wrapper owns it, then zeroes the handle.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections;
using System.Collections.Generic;
using App.ElectronicBubble;

public class CorrectionDataSourceTypeVector : System.Collections.Generic.IEnumerable<CorrectionDataSourceTypeProxy> , System.Collections.IEnumerable
{
  private HandleRef swigCPtr;
  /// <summary>
  /// Checked by Dispose: only an owning wrapper calls the native dispose function.
  /// </summary>
  protected bool swigCMemOwn;
  
  internal CorrectionDataSourceTypeVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef GetCPtr(CorrectionDataSourceTypeVector obj) {
    // A null wrapper yields a zero handle rather than throwing.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~CorrectionDataSourceTypeVector() {
    Dispose();
  }
  
  public virtual void Dispose() {
lock(this)  {
      // Ownership is cleared before the native call, and the handle is zeroed even for a
      // non-owning wrapper, so a second Dispose, or the finalizer after an explicit Dispose, finds
      // nothing to free.
      if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        NativeGnss.CorrectionDataSourceTypeVector_Dispose(swigCPtr);
      }
swigCPtr = new HandleRef(null, IntPtr.Zero);
      // The native list is already released here, so the finalizer is no longer needed.
      GC.SuppressFinalize(this);
    }
  }

  public CorrectionDataSourceTypeProxy this[int index] {
    get {
      return getitem(index);
    }
  }

  public int Count {
    get {
      // The native size is unsigned and is cast to int for the .NET collection API.
      return (int)size();
    }
  }

  IEnumerator<CorrectionDataSourceTypeProxy> IEnumerable<CorrectionDataSourceTypeProxy>.GetEnumerator() {
    return new CorrectionDataSourceTypeVectorEnumerator(this);
  }

  IEnumerator IEnumerable.GetEnumerator() {
    return new CorrectionDataSourceTypeVectorEnumerator(this);
  }

  /// <summary>
  /// foreach binds to this public method, which returns the concrete enumerator type, in preference
  /// to the explicit interface implementations.
  /// </summary>
  public CorrectionDataSourceTypeVector.CorrectionDataSourceTypeVectorEnumerator GetEnumerator() {
    return new CorrectionDataSourceTypeVectorEnumerator(this);
  }

  public uint size() {
    uint ret = NativeGnss.CorrectionDataSourceTypeVector_size(swigCPtr);
    // A native error is not thrown across the boundary; it is recorded as pending, taken after the
    // call and thrown here, and ret is discarded.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public CorrectionDataSourceTypeProxy getitem(int index) {
    // The index goes to the native side without a managed range check, and the native int result
    // is cast to the element type.
    int ret = NativeGnss.CorrectionDataSourceTypeVector_getitem(swigCPtr, index);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return (CorrectionDataSourceTypeProxy)ret;
  }

  /// <summary>
  /// Creates a new native list and takes ownership of it, so Dispose or the finalizer will free it.
  /// </summary>
  public CorrectionDataSourceTypeVector() : this(NativeGnss.new_CorrectionDataSourceTypeVector(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class CorrectionDataSourceTypeVectorEnumerator : System.Collections.Generic.IEnumerator<CorrectionDataSourceTypeProxy>, System.IDisposable, System.Collections.IEnumerator {
    private CorrectionDataSourceTypeVector  collectionRef;
    /// <summary>
    /// -1 means positioned before the first element; Reset and Dispose return it there.
    /// </summary>
    private int currentIndex;
    /// <summary>
    /// Holds the element fetched by the last MoveNext, so Current makes no native call.
    /// </summary>
    private object currentObject;
    
    public CorrectionDataSourceTypeVectorEnumerator(CorrectionDataSourceTypeVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public CorrectionDataSourceTypeProxy Current {
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        // MoveNext never moves past Count-1, so this fires only when the list has shrunk since the
        // last MoveNext.
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (CorrectionDataSourceTypeProxy)currentObject;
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
      // Count is read again on every step, so a list that shrinks ends the loop early; with 3
      // elements, MoveNext at index 2 tests 3 < 3, returns false and leaves the index at 2.
      int size = collectionRef.Count;
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    // Type-unsafe IEnumerator.Reset
    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }
    
    // Type-unsafe IDisposable.Dispose
    public void Dispose() {
      // Same effect as Reset; it neither disposes the collection nor touches native state.
      currentIndex = -1;
      currentObject = null;
    }
  }
}

}
