/*
 * Wraps native GNSS objects held by handle: a vector of tectonic plate info entries, a pair of
 * tilt values, and a tilt update that carries such a pair. Each wrapper keeps a HandleRef and an
 * ownership flag, and Dispose, also run from the finalizer, deletes the native object only when
 * that flag is set and then zeroes the handle. Every native call is followed by a PendingException
 * check, so an error raised on the native side is rethrown as a managed exception before the
 * result is used. Items read from the vector are non-owning wrappers, while constructors and
 * getTiltValues produce owning ones.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using global::System;
using global::System.Runtime.InteropServices;

public class TectonicPlateInfoVector : global::System.Collections.Generic.IEnumerable<TectonicPlateInfoProxy>, global::System.Collections.IEnumerable {
  /// <summary>
  /// HandleRef ties the native pointer to this wrapper, so the wrapper stays reachable for the
  /// length of each native call that receives it.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; vector items are created with false
  /// and are never deleted through their wrapper.
  /// </summary>
  protected bool swigCMemOwn;

  internal TectonicPlateInfoVector(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of the
  /// wrapper throwing NullReferenceException.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef GetCPtr(TectonicPlateInfoVector obj) {
    if (obj != null) {
      return obj.swigCPtr;
    } else {
      return new global::System.Runtime.InteropServices.HandleRef((object)null, global::System.IntPtr.Zero);
    }
  }

  /// <summary>
  /// Routes finalization through Dispose so an owning vector that was never disposed still frees
  /// its native memory.
  /// </summary>
  ~TectonicPlateInfoVector() {
    Dispose();
  }

  public virtual void Dispose() {
  lock (this) {
    if (swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        // The flag is cleared before the delete call, so a repeated Dispose, from user code or the
        // finalizer, cannot delete the same object twice.
        swigCMemOwn = false;
        global::App.ElectronicBubble.NativeGnss.CSharp_delete_TectonicPlateInfoVector(swigCPtr);
      }
      // The handle is zeroed even when not owned, so later calls on this wrapper pass a null
      // pointer rather than a stale one.
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
  }
}

  /// <summary>
  /// No range check is done here; the index goes straight to getitem, and any pending exception the
  /// native side sets is rethrown there.
  /// </summary>
  public TectonicPlateInfoProxy this[int index] { get { return getitem(index); } }

  /// <summary>
  /// Asks the native side for the size on every access, so the enumerator sees the current length
  /// each time it moves.
  /// </summary>
  public int Count { get { return (int)size(); } }

  global::System.Collections.Generic.IEnumerator<TectonicPlateInfoProxy> global::System.Collections.Generic.IEnumerable<TectonicPlateInfoProxy>.GetEnumerator() {
    return new TectonicPlateInfoVectorEnumerator(this);
  }

  global::System.Collections.IEnumerator global::System.Collections.IEnumerable.GetEnumerator() {
    return new TectonicPlateInfoVectorEnumerator(this);
  }

  /// <summary>
  /// The public overload returns the concrete enumerator type, so foreach binds to it directly
  /// instead of the interface versions.
  /// </summary>
  public TectonicPlateInfoVectorEnumerator GetEnumerator() {
    return new TectonicPlateInfoVectorEnumerator(this);
  }

  /// <summary>
  /// Walks the vector by index, fetching each item once in MoveNext; index -1 marks the state
  /// before the first move.
  /// </summary>
  public sealed class TectonicPlateInfoVectorEnumerator : global::System.Collections.Generic.IEnumerator<TectonicPlateInfoProxy>, global::System.Collections.IEnumerator {
    private TectonicPlateInfoVector collectionRef;
    private int currentIndex;
    private object currentObject;

    public TectonicPlateInfoVectorEnumerator(TectonicPlateInfoVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public TectonicPlateInfoProxy Current {
      get {
        if (currentIndex == -1)
          throw new global::System.InvalidOperationException("Enumeration not started.");
        // MoveNext never advances past Count - 1, so this fires only if the vector shrank after
        // the current item was fetched.
        if (currentIndex > collectionRef.Count - 1)
          throw new global::System.InvalidOperationException("Enumeration finished.");
        return (TectonicPlateInfoProxy)currentObject;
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
      // With size 3 and currentIndex 2, 3 < 3 is false, so the index stays at 2 and repeated calls
      // keep returning false.
      bool moveOkay = (currentIndex+1 < size) && (size != 0);
      if (moveOkay) {
        currentIndex++;
        // Caches the fetched wrapper so reading Current makes no native call.
        currentObject = collectionRef[currentIndex];
      }
      return moveOkay;
    }

    public void Reset() {
      currentIndex = -1;
      currentObject = null;
    }

    /// <summary>
    /// Holds no native resource, so disposing only resets the position the same way Reset does.
    /// </summary>
    public void Dispose() {
      currentIndex = -1;
      currentObject = null;
    }
  }

  public uint size() {
    uint ret = global::App.ElectronicBubble.NativeGnss.CSharp_TectonicPlateInfoVector_size(swigCPtr);
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public TectonicPlateInfoProxy getitem(int index) {
    // Wraps the returned pointer with ownership false, so disposing the returned proxy never
    // deletes the native element.
    TectonicPlateInfoProxy ret = new TectonicPlateInfoProxy(global::App.ElectronicBubble.NativeGnss.CSharp_TectonicPlateInfoVector_getitem(swigCPtr, index), false);
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Owns the newly created native vector; the pending-exception check runs only after the chained
  /// constructor has stored the handle.
  /// </summary>
  public TectonicPlateInfoVector() : this(global::App.ElectronicBubble.NativeGnss.CSharp_new_TectonicPlateInfoVector(), true) {
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
  }
}

public class TiltValuesProxy : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TiltValuesProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetCPtr(TiltValuesProxy obj) {
    if (obj != null) {
      return obj.swigCPtr;
    } else {
      return new global::System.Runtime.InteropServices.HandleRef((object)null, global::System.IntPtr.Zero);
    }
  }

  ~TiltValuesProxy() {
    Dispose();
  }

  public virtual void Dispose() {
  lock (this) {
    if (swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        swigCMemOwn = false;
        global::App.ElectronicBubble.NativeGnss.CSharp_delete_TiltValuesProxy(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
  }
}

  public override bool Equals(object obj) {
    bool ret = false;
    if (obj == null) return false;
    TiltValuesProxy o = obj as TiltValuesProxy;
    if (o == null) return false;
    // Two proxies are equal when they wrap the same native address, not when their x and y match;
    // two disposed proxies both hold zero and so compare equal.
    ret = ((System.IntPtr)(this.swigCPtr.Handle)).ToInt64() == ((System.IntPtr)(o.swigCPtr.Handle)).ToInt64();
    return ret;
  }

  public override int GetHashCode() {
    // The 64-bit address is truncated to int; equal handles still give equal hashes, which keeps
    // this consistent with Equals.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Each constructor stores a new native object that this wrapper owns and deletes on Dispose.
  /// </summary>
  public TiltValuesProxy() : this(global::App.ElectronicBubble.NativeGnss.CSharp_new_TiltValuesProxy__SWIG_0(), true) {
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
  }

  public TiltValuesProxy(double x, double y) : this(global::App.ElectronicBubble.NativeGnss.CSharp_new_TiltValuesProxy__SWIG_1(x, y), true) {
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
  }

  /// <summary>
  /// A null src is passed on as a zero handle through GetCPtr.
  /// </summary>
  public TiltValuesProxy(TiltValuesProxy src) : this(global::App.ElectronicBubble.NativeGnss.CSharp_new_TiltValuesProxy__SWIG_2(GetCPtr(src)), true) {
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
  }

  public double getX() {
    double ret = global::App.ElectronicBubble.NativeGnss.CSharp_TiltValuesProxy_getX(swigCPtr);
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public double getY() {
    double ret = global::App.ElectronicBubble.NativeGnss.CSharp_TiltValuesProxy_getY(swigCPtr);
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

public class TiltValuesUpdateProxy : global::System.IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TiltValuesUpdateProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetCPtr(TiltValuesUpdateProxy obj) {
    if (obj != null) {
      return obj.swigCPtr;
    } else {
      return new global::System.Runtime.InteropServices.HandleRef((object)null, global::System.IntPtr.Zero);
    }
  }

  ~TiltValuesUpdateProxy() {
    Dispose();
  }

  public virtual void Dispose() {
  lock (this) {
    if (swigCPtr.Handle != global::System.IntPtr.Zero) {
      if (swigCMemOwn) {
        swigCMemOwn = false;
        global::App.ElectronicBubble.NativeGnss.CSharp_delete_TiltValuesUpdateProxy(swigCPtr);
      }
      swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    }
    global::System.GC.SuppressFinalize(this);
  }
}

  public override bool Equals(object obj) {
    bool ret = false;
    if (obj == null) return false;
    TiltValuesUpdateProxy o = obj as TiltValuesUpdateProxy;
    if (o == null) return false;
    // Same identity rule as TiltValuesProxy: equality follows the native address held, not the
    // tilt values.
    ret = ((System.IntPtr)(this.swigCPtr.Handle)).ToInt64() == ((System.IntPtr)(o.swigCPtr.Handle)).ToInt64();
    return ret;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The values argument is passed by handle; a null argument arrives as a zero handle.
  /// </summary>
  public TiltValuesUpdateProxy(TiltValuesProxy values) : this(global::App.ElectronicBubble.NativeGnss.CSharp_new_TiltValuesUpdateProxy__SWIG_0(TiltValuesProxy.GetCPtr(values)), true) {
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
  }

  public TiltValuesUpdateProxy(TiltValuesUpdateProxy src) : this(global::App.ElectronicBubble.NativeGnss.CSharp_new_TiltValuesUpdateProxy__SWIG_1(GetCPtr(src)), true) {
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
  }

  public TiltValuesProxy getTiltValues() {
    // Wraps the result with ownership true, so each call yields a separate wrapper that deletes
    // its own native pointer when disposed.
    TiltValuesProxy ret = new TiltValuesProxy(global::App.ElectronicBubble.NativeGnss.CSharp_TiltValuesUpdateProxy_getTiltValues(swigCPtr), true);
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

/// <summary>
/// Holds no state and has no members besides a parameterless constructor that does nothing.
/// </summary>
public class TorvaDorGnss {
  public TorvaDorGnss() {
  }
}
}
