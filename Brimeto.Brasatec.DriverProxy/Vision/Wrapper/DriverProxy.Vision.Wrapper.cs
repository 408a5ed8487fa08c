/*
 * Wraps six kinds of native imaging-property objects so that managed code can query them through a
 * pointer. Each class keeps its own native pointer beside the upcast pointer it hands to the
 * shared base. An ownership flag decides whether disposing deletes the native object. Every query
 * calls a native entry point, wraps or casts the result, then checks the native error state and
 * throws any pending error before returning. Wrappers returned by queries never own their native
 * object, and equality and hashing follow the native address rather than the managed reference.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using global::System;
using global::System.Runtime.InteropServices;
using global::ImagingProperties;

public class IImagePropertyExposureProxy : IImagingPropertyProxy {
  /// <summary>
  /// Pointer to the native object as this derived type. It is separate from the upcast pointer the
  /// base holds, and it is zeroed once disposed.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the pointer converted to its own type, while this class keeps the original.
  /// A true cMemoryOwn makes this wrapper responsible for deleting the native object.
  /// </summary>
  public IImagePropertyExposureProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IImagePropertyExposureProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertyExposureProxy obj) {
    // A null wrapper yields a zero handle, so static calls can forward a null object to native
    // code instead of failing here.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertyExposureProxy() {
    // The finalizer takes the same path as explicit disposal, and the ownership flag decides
    // whether native memory is freed.
    Dispose();
  }

  public override void Dispose() {
    // Locking on the instance keeps a finalizer and an explicit call from deleting the native
    // object at the same time.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The flag is cleared before the delete, so a second Dispose cannot free the same native
          // object again.
          swigCMemOwn = false;
          NativeMethods.delete_IImagePropertyExposureProxy(swigCPtr);
        }
        // Zeroing the handle makes later calls skip this block, and equality and hashing then see
        // address zero.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Base cleanup runs last and still under the lock, after this level has let go of its
      // pointer.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    IImagePropertyExposureProxy proxy = obj as IImagePropertyExposureProxy;
    // Two distinct wrappers around the same native address compare equal. Null or an object that
    // is not this type gives false.
    if ((proxy != null) && (swigCPtr.Handle == proxy.swigCPtr.Handle)) {
      equal = true;
    }
    return equal;
  }

  public override int GetHashCode() {
    // In an unchecked context the cast keeps only the low 32 bits, so address 0x100000010 hashes
    // to 0x10. Equal handles still give equal hashes, which matches Equals.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual IExposureProxy getExposure() {
    IntPtr cPtr = NativeMethods.IImagePropertyExposureProxy_getExposure(swigCPtr);
    // The returned wrapper is built with ownership false, so disposing it leaves the native
    // exposure object alive. A zero pointer becomes null.
    IExposureProxy ret = (cPtr == IntPtr.Zero) ? null : new IExposureProxy(cPtr, false);
    // The error check comes after wrapping, so a pending native error discards the result and
    // surfaces as an exception.
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

}

}
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using global::System;
using global::System.Runtime.InteropServices;
using global::ImagingProperties;

public class IImagePropertyExtrinsicCameraRelativeToTelescopeProxy : IImagingPropertyProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The constructor splits pointers the same way as the exposure wrapper: the base gets the upcast
  /// pointer and this class keeps the original.
  /// </summary>
  public IImagePropertyExtrinsicCameraRelativeToTelescopeProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertyExtrinsicCameraRelativeToTelescopeProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertyExtrinsicCameraRelativeToTelescopeProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IImagePropertyExtrinsicCameraRelativeToTelescopeProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    IImagePropertyExtrinsicCameraRelativeToTelescopeProxy proxy = obj as IImagePropertyExtrinsicCameraRelativeToTelescopeProxy;
    if ((proxy != null) && (swigCPtr.Handle == proxy.swigCPtr.Handle)) {
      equal = true;
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public override ImagingPropertyTypeProxy getImagingPropertyType() {
    // The native side reports the property type as a plain integer.
    int ret = NativeMethods.IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_getImagingPropertyType(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    // The enum cast never fails. An integer with no matching member still comes back as that raw
    // value.
    return (ImagingPropertyTypeProxy)ret;
  }

  /// <summary>
  /// This is static and takes the wrapper as an argument. A null argument reaches native code as a
  /// zero handle through getCPtr.
  /// </summary>
  public static Brimeto.ContractsProxy.Wrapper.IExtrinsicCameraRelativeToTelescopeImagePropertyProxy getContractProperty(IImagePropertyExtrinsicCameraRelativeToTelescopeProxy iObj) {
    IntPtr cPtr = NativeMethods.IImagePropertyExtrinsicCameraRelativeToTelescopeProxy_getContractProperty(IImagePropertyExtrinsicCameraRelativeToTelescopeProxy.getCPtr(iObj));
    // The contract-side wrapper does not own its native object, so it stays valid only while the
    // native property does.
    Brimeto.ContractsProxy.Wrapper.IExtrinsicCameraRelativeToTelescopeImagePropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.ContractsProxy.Wrapper.IExtrinsicCameraRelativeToTelescopeImagePropertyProxy(cPtr, false);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

}

}
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using global::System;
using global::System.Runtime.InteropServices;
using global::ImagingProperties;

public class IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy : IImagingPropertyProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The ownership flag given here is read by Dispose below to choose between deleting the native
  /// object and just detaching from it.
  /// </summary>
  public IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Only an owning wrapper deletes; a non-owning one only drops its handle.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy proxy = obj as IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy;
    if ((proxy != null) && (swigCPtr.Handle == proxy.swigCPtr.Handle)) {
      equal = true;
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Overrides the base query with this type's own native entry point.
  /// </summary>
  public override ImagingPropertyTypeProxy getImagingPropertyType() {
    int ret = NativeMethods.IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_getImagingPropertyType(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return (ImagingPropertyTypeProxy)ret;
  }

  /// <summary>
  /// Follows the same null-argument and non-owning-result rules as the camera-to-telescope variant
  /// above.
  /// </summary>
  public static Brimeto.ContractsProxy.Wrapper.IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy getContractProperty(IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy iObj) {
    IntPtr cPtr = NativeMethods.IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy_getContractProperty(IImagePropertyExtrinsicTelescopeRelativeToInstrumentProxy.getCPtr(iObj));
    Brimeto.ContractsProxy.Wrapper.IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.ContractsProxy.Wrapper.IExtrinsicTelescopeRelativeToInstrumentImagePropertyProxy(cPtr, false);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

}

}
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using global::System;
using global::System.Runtime.InteropServices;
using global::ImagingProperties;

public class IImagePropertyFlipProxy : IImagingPropertyProxy {
  private HandleRef swigCPtr;

  public IImagePropertyFlipProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IImagePropertyFlipProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertyFlipProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertyFlipProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      // A zero handle means the wrapper was already disposed or built on a null pointer. The block
      // is skipped, but suppression and base cleanup still run.
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IImagePropertyFlipProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    IImagePropertyFlipProxy proxy = obj as IImagePropertyFlipProxy;
    if ((proxy != null) && (swigCPtr.Handle == proxy.swigCPtr.Handle)) {
      equal = true;
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Reads the flip setting as an integer and casts it to FlipTypeProxy, with the same unchecked
  /// enum cast and error check as the property-type queries.
  /// </summary>
  public virtual FlipTypeProxy getFlipType() {
    int ret = NativeMethods.IImagePropertyFlipProxy_getFlipType(swigCPtr);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return (FlipTypeProxy)ret;
  }

}

}
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using global::System;
using global::System.Runtime.InteropServices;
using global::ImagingProperties;

/// <summary>
/// No property-type override is declared here, so that query comes from the base class.
/// </summary>
public class IImagePropertyIntrinsicDistortionProxy : IImagingPropertyProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base again gets the upcast pointer, and ownership follows cMemoryOwn.
  /// </summary>
  public IImagePropertyIntrinsicDistortionProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IImagePropertyIntrinsicDistortionProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertyIntrinsicDistortionProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IImagePropertyIntrinsicDistortionProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IImagePropertyIntrinsicDistortionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    IImagePropertyIntrinsicDistortionProxy proxy = obj as IImagePropertyIntrinsicDistortionProxy;
    if ((proxy != null) && (swigCPtr.Handle == proxy.swigCPtr.Handle)) {
      equal = true;
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Returns a contract-side distortion wrapper, or null when the native call yields no object.
  /// </summary>
  public static Brimeto.ContractsProxy.Wrapper.IIntrinsicDistortionImagePropertyProxy getContractProperty(IImagePropertyIntrinsicDistortionProxy iObj) {
    IntPtr cPtr = NativeMethods.IImagePropertyIntrinsicDistortionProxy_getContractProperty(IImagePropertyIntrinsicDistortionProxy.getCPtr(iObj));
    Brimeto.ContractsProxy.Wrapper.IIntrinsicDistortionImagePropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.ContractsProxy.Wrapper.IIntrinsicDistortionImagePropertyProxy(cPtr, false);
    // A pending native error takes precedence over a non-null result.
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

}

}
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

using global::System;
using global::System.Runtime.InteropServices;
using global::ImagingProperties;

public class IImagePropertyIntrinsicImageProxy : IImagingPropertyProxy {
  private HandleRef swigCPtr;

  public IImagePropertyIntrinsicImageProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IImagePropertyIntrinsicImageProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IImagePropertyIntrinsicImageProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Once Dispose has run, GC.SuppressFinalize keeps this finalizer from running again.
  /// </summary>
  ~IImagePropertyIntrinsicImageProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IImagePropertyIntrinsicImageProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    IImagePropertyIntrinsicImageProxy proxy = obj as IImagePropertyIntrinsicImageProxy;
    if ((proxy != null) && (swigCPtr.Handle == proxy.swigCPtr.Handle)) {
      equal = true;
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Returns an IIntrinsicCroppingPropertyProxy built from the native result. It does not own its
  /// native object and is null on a zero pointer.
  /// </summary>
  public static Brimeto.ContractsProxy.Wrapper.IIntrinsicCroppingPropertyProxy getContractProperty(IImagePropertyIntrinsicImageProxy iObj) {
    IntPtr cPtr = NativeMethods.IImagePropertyIntrinsicImageProxy_getContractProperty(IImagePropertyIntrinsicImageProxy.getCPtr(iObj));
    Brimeto.ContractsProxy.Wrapper.IIntrinsicCroppingPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.ContractsProxy.Wrapper.IIntrinsicCroppingPropertyProxy(cPtr, false);
    // As in the other queries, the error check follows wrapping, so a failure throws instead of
    // returning the wrapper.
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

}

}
