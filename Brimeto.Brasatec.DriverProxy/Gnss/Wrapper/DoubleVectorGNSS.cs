/*
 * Wraps a native vector of doubles as a read-only enumerable. Count and the indexer forward to
 * native size and getitem calls, and the nested enumerator walks indices 0 to Count-1 through
 * them. After each native call, any pending native exception is rethrown as a managed one. The
 * wrapper holds the native pointer and a flag saying whether it must delete it, and Dispose or the
 * finalizer deletes it at most once.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
 public class DoubleVectorGNSS : global::System.Collections.Generic.IEnumerable<double> {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the wrapper stays reachable while a
  /// native call using it runs, and its finalizer cannot free the vector in the middle of that
  /// call.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal DoubleVectorGNSS(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetVectorHandle(DoubleVectorGNSS obj) {
    // A null wrapper maps to a zero handle, so native code receives a null pointer rather than the
    // marshaller failing on a null reference.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~DoubleVectorGNSS() {
    Dispose();
  }

  public virtual void Dispose() {
    // The lock serialises an explicit Dispose with the finalizer. Clearing the ownership flag
    // before deleting makes a second call skip the delete, and the handle is zeroed either way.
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        global::App.ElectronicBubble.NativeGnss.CSharp_delete_DoubleVectorGNSS(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>Gets the number of items in the collection.</summary>
  public int Count {
    get {
      // The native unsigned size is cast to int on every read; nothing is cached, so each access
      // is a native call.
      return (int)size();
    }
  }

  global::System.Collections.Generic.IEnumerator<double> global::System.Collections.Generic.IEnumerable<double>.GetEnumerator() {
    return new DoubleVectorGNSSEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new DoubleVectorGNSSEnumerator(this);
  }



  public DoubleVectorGNSSEnumerator GetEnumerator() {
    return new DoubleVectorGNSSEnumerator(this);
  }

  // Type-safe enumerator
  public sealed class DoubleVectorGNSSEnumerator : global::System.Collections.Generic.IEnumerator<double> {
    private DoubleVectorGNSS collectionRef;
    private int currentIndex;
    private object currentObject;

    public DoubleVectorGNSSEnumerator(DoubleVectorGNSS collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public double Current {
      get {
        if (currentIndex == -1)
          throw new global::System.InvalidOperationException("Enumeration not started.");
        // Count is read again here, so Current throws if the vector has shrunk below the stored
        // index since the last MoveNext.
        if (currentIndex > collectionRef.Count - 1)
          throw new global::System.InvalidOperationException("Enumeration finished.");
        return (double)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object global::System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    public bool MoveNext() {
      int size = collectionRef.Count;
      // With size 3, successive calls move the index from -1 to 0, 1 and 2 and return true. The
      // fourth call finds 3 < 3 false, leaves the index at 2 and returns false.
      bool moveOkay = (currentIndex+1 < size);
      if (moveOkay) {
        currentIndex++;
        // The value is fetched once and stored boxed, so reading Current does not call into native
        // code again.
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
    uint ret = global::App.ElectronicBubble.NativeGnss.CSharp_DoubleVectorGNSS_size(swigCPtr);
    // Native errors are recorded as pending rather than thrown across the boundary, so each
    // wrapper method checks for one and rethrows it after the call returns.
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public double this[int index]  {
    get {
      return getitem(index);
    }
  }

  public double getitem(int index) {
    double ret = global::App.ElectronicBubble.NativeGnss.CSharp_DoubleVectorGNSS_getitem(swigCPtr, index);
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// The chained constructor has already taken ownership of the new native vector when this check
  /// runs, so if it throws, the finalizer still deletes that vector.
  /// </summary>
  public DoubleVectorGNSS() : this(global::App.ElectronicBubble.NativeGnss.CSharp_new_DoubleVectorGNSS__SWIG_0(), true) {
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
  }

}

}
