/*
 * Managed wrappers for native objects that are reached through TorvaDorCommonPINVOKE. Each wrapper
 * holds a HandleRef to a native pointer and an ownership flag. Dispose, which the finalizer also
 * runs, deletes the native object only when the wrapper owns it, and then zeroes the handle.
 * Derived proxies pass an upcast pointer to their base constructor, keep their own pointer, and
 * chain Dispose to base.Dispose. After each native call the pending-exception slot is checked and
 * its exception rethrown. IPowerSourceVector presents a native sequence as an enumerable of
 * IPowerSourceProxy and fetches each element by index when it is needed.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {
using System;
using System.Runtime.InteropServices;

public class IPowerSourceVector : System.Collections.Generic.IEnumerable<IPowerSourceProxy>, System.Collections.IEnumerable {
  /// <summary>
  /// Wrapping the pointer with this as the owner keeps the managed wrapper reachable while a
  /// P/Invoke call is using the pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper must delete the native vector. Dispose clears it before deleting, so a
  /// second Dispose or the finalizer cannot delete the vector again.
  /// </summary>
  protected bool swigCMemOwn;

  public IPowerSourceVector(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
  /// throwing a NullReferenceException here.
  /// </summary>
  public static HandleRef getCPtr(IPowerSourceVector obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPowerSourceVector() {
    Dispose();
  }

  /// <summary>
  /// The handle is zeroed even when the wrapper is not the owner, so later calls through this
  /// wrapper pass a null pointer. The lock keeps concurrent Dispose calls from both reaching the
  /// delete.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IPowerSourceVector(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// There is no managed bounds check here; an out-of-range index is left to the native getitem,
  /// whose error surfaces through the pending-exception check.
  /// </summary>
  public IPowerSourceProxy this[int index] {
    get { return getitem(index); }
  }

  /// <summary>
  /// The native size is a uint. Under the default unchecked cast, a size above int.MaxValue would
  /// come out negative.
  /// </summary>
  public int Count {
    get { return (int)size(); }
  }

  /// <summary>
  /// The generic and non-generic interface versions and the public GetEnumerator each return a
  /// fresh enumerator that starts before the first element.
  /// </summary>
  System.Collections.Generic.IEnumerator<IPowerSourceProxy> System.Collections.Generic.IEnumerable<IPowerSourceProxy>.GetEnumerator() {
    return new IPowerSourceVectorEnumerator(this);
  }

  System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() {
    return new IPowerSourceVectorEnumerator(this);
  }

  public IPowerSourceVectorEnumerator GetEnumerator() {
    return new IPowerSourceVectorEnumerator(this);
  }

  // Type-safe enumerator
  /// Note that the IEnumerator documentation requires an InvalidOperationException to be thrown
  /// whenever the collection is modified. This has been done for changes in the size of the
  /// collection but not when one of the elements of the collection is modified as it is a bit
  /// tricky to detect unmanaged code that modifies the collection under our feet.
  public sealed class IPowerSourceVectorEnumerator : System.Collections.Generic.IEnumerator<IPowerSourceProxy>, System.IDisposable, System.Collections.IEnumerator {
    /// <summary>
    /// The enumerator keeps a reference to the wrapper, not to the native vector, so each Count and
    /// element read goes back through the wrapper's current handle.
    /// </summary>
    private IPowerSourceVector collectionRef;
    private int currentIndex;
    /// <summary>
    /// Caches the element fetched by the last successful MoveNext; Current returns this cached
    /// element instead of reading the vector again.
    /// </summary>
    private object currentObject;

    public IPowerSourceVectorEnumerator(IPowerSourceVector collection) {
      collectionRef = collection;
      currentIndex = -1;
      currentObject = null;
    }

    // Type-safe iterator Current
    public IPowerSourceProxy Current {
      // An index of -1 means MoveNext has not yet succeeded. A failed MoveNext leaves the index on
      // the last element, so the second check fails only if the vector shrank. Example: with Count
      // 3 the index stops at 2, and Current throws only if Count later drops to 2 or fewer.
      get {
        if (currentIndex == -1)
          throw new InvalidOperationException("Enumeration not started.");
        if (currentIndex > collectionRef.Count - 1)
          throw new InvalidOperationException("Enumeration finished.");
        return (IPowerSourceProxy)currentObject;
      }
    }

    // Type-unsafe IEnumerator.Current
    object System.Collections.IEnumerator.Current {
      get {
        return Current;
      }
    }

    /// <summary>
    /// Count is read again on each call, so growth of the native vector during enumeration is
    /// picked up. With size 0, the check 0 &lt; 0 fails and nothing is fetched.
    /// </summary>
    public bool MoveNext() {
      int size = collectionRef.Count;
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
    /// Only resets the position; the vector and its native memory are left untouched.
    /// </summary>
    public void Dispose() {
        currentIndex = -1;
        currentObject = null;
    }
  }


  /// <summary>
  /// The delegated constructor runs first, so the wrapper already owns the new native vector before
  /// any pending exception is thrown.
  /// </summary>
  public IPowerSourceVector() : this(TorvaDorCommonPINVOKE.new_IPowerSourceVector(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public uint size() {
    uint ret = TorvaDorCommonPINVOKE.IPowerSourceVector_size(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero pointer becomes null. Any other pointer is wrapped with cMemoryOwn false, so disposing
  /// the returned element does not free memory the vector still holds.
  /// </summary>
  public IPowerSourceProxy getitem(int index) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.IPowerSourceVector_getitem(swigCPtr, index);
    IPowerSourceProxy ret = (cPtr == IntPtr.Zero) ? null : new IPowerSourceProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}



public class IRadioBatteryProxy : IBatteryProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the upcast pointer, which is the same object seen as its base type,
  /// while this class keeps the original pointer. The two values may differ.
  /// </summary>
  public IRadioBatteryProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IRadioBatteryProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Hides the base getCPtr, so callers typed as this class get this class's own pointer rather
  /// than the base view.
  /// </summary>
  public new static HandleRef getCPtr(IRadioBatteryProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRadioBatteryProxy() {
    Dispose();
  }

  /// <summary>
  /// swigCMemOwn is the base's protected flag. Clearing it before the derived delete means
  /// base.Dispose finds it false and only zeroes its own handle instead of deleting a second time.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IRadioBatteryProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Two wrappers are equal when they point to the same native address, even if they are distinct
  /// managed objects. ToInt64 makes the comparison work for both 32-bit and 64-bit pointers.
  /// </summary>
  public override bool Equals(object obj) {
    if (obj == null || !(obj is IRadioBatteryProxy))
      return false;
    // Compare classes and handle 64 bit conversions of IntPtr
    return swigCPtr.Handle.ToInt64() == ((IRadioBatteryProxy)obj).swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Keeps only the low 32 bits of the address. Equal pointers still give equal hashes, which is
  /// what Equals requires.
  /// </summary>
  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

}



/// <summary>
/// Wraps a native color with three byte channels. Each getter and setter is a direct native call
/// followed by the pending-exception check.
/// </summary>
public class IRGBColorModelProxy : IColorProxy {
  private HandleRef swigCPtr;

  public IRGBColorModelProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IRGBColorModelProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public new static HandleRef getCPtr(IRGBColorModelProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRGBColorModelProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IRGBColorModelProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (obj == null || !(obj is IRGBColorModelProxy))
      return false;
    // Compare classes and handle 64 bit conversions of IntPtr
    return swigCPtr.Handle.ToInt64() == ((IRGBColorModelProxy)obj).swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Values are bytes from 0 to 255 as stored natively; nothing is cached on the managed side.
  /// </summary>
  public virtual byte getRed() {
    byte ret = TorvaDorCommonPINVOKE.IRGBColorModelProxy_getRed(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// If the native setter reports an error, it is thrown only after the call has returned.
  /// </summary>
  public virtual void setRed(byte red) {
    TorvaDorCommonPINVOKE.IRGBColorModelProxy_setRed(swigCPtr, red);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual byte getGreen() {
    byte ret = TorvaDorCommonPINVOKE.IRGBColorModelProxy_getGreen(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setGreen(byte green) {
    TorvaDorCommonPINVOKE.IRGBColorModelProxy_setGreen(swigCPtr, green);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual byte getBlue() {
    byte ret = TorvaDorCommonPINVOKE.IRGBColorModelProxy_getBlue(swigCPtr);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setBlue(byte blue) {
    TorvaDorCommonPINVOKE.IRGBColorModelProxy_setBlue(swigCPtr, blue);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}


/// <summary>
/// A string sensor property proxy whose lifetime handling matches the other derived proxies; its
/// value access comes from IStringSensorProperty.
/// </summary>
public class ISensorFirmwarePropertyProxy : IStringSensorProperty {
  private HandleRef swigCPtr;

  public ISensorFirmwarePropertyProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ISensorFirmwarePropertyProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public new static HandleRef getCPtr(ISensorFirmwarePropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISensorFirmwarePropertyProxy() {
    Dispose();
  }

  /// <summary>
  /// The derived delete runs only while the shared ownership flag is still set, so base.Dispose
  /// only releases its handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISensorFirmwarePropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (obj == null || !(obj is ISensorFirmwarePropertyProxy))
      return false;
    // Compare classes and handle 64 bit conversions of IntPtr
    return swigCPtr.Handle.ToInt64() == ((ISensorFirmwarePropertyProxy)obj).swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

}



/// <summary>
/// A long-valued sensor property proxy built on ILongSensorProperty, with the same upcast
/// constructor and chained Dispose.
/// </summary>
public class ISensorFirmwareWarrantyDatePropertyProxy : ILongSensorProperty {
  private HandleRef swigCPtr;

  public ISensorFirmwareWarrantyDatePropertyProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ISensorFirmwareWarrantyDatePropertyProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public new static HandleRef getCPtr(ISensorFirmwareWarrantyDatePropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISensorFirmwareWarrantyDatePropertyProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISensorFirmwareWarrantyDatePropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Equality is by native address, so a wrapper of another type that holds the same address still
  /// compares unequal because of the type check.
  /// </summary>
  public override bool Equals(object obj) {
    if (obj == null || !(obj is ISensorFirmwareWarrantyDatePropertyProxy))
      return false;
    // Compare classes and handle 64 bit conversions of IntPtr
    return swigCPtr.Handle.ToInt64() == ((ISensorFirmwareWarrantyDatePropertyProxy)obj).swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

}



/// <summary>
/// Another string sensor property proxy. It shares the base, the ownership flag and the Dispose
/// chain with ISensorFirmwarePropertyProxy.
/// </summary>
public class ISensorModelPropertyProxy : IStringSensorProperty {
  private HandleRef swigCPtr;

  public ISensorModelPropertyProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ISensorModelPropertyProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public new static HandleRef getCPtr(ISensorModelPropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ISensorModelPropertyProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_ISensorModelPropertyProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (obj == null || !(obj is ISensorModelPropertyProxy))
      return false;
    // Compare classes and handle 64 bit conversions of IntPtr
    return swigCPtr.Handle.ToInt64() == ((ISensorModelPropertyProxy)obj).swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Returns the low 32 bits of the native address, consistent with Equals.
  /// </summary>
  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

}

}
