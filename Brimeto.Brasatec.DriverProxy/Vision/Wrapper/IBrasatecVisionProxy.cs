/*
 * Wraps a native vision interface handle so managed code can list cameras, check for or fetch a
 * camera, create frame decoders and convert a general interface object into this vision type. Each
 * call passes the stored handle to a native function, then checks the shared native error state
 * and throws any pending exception before returning. Cameras and converted interfaces come back as
 * non-owning wrappers, while decoders and camera lists come back owning, so disposing those
 * wrappers frees their native memory.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
using System;
using System.Runtime.InteropServices;
using ImagingProperties;

public class IBrasatecVisionProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted to the base interface, while this class keeps
  /// the unconverted pointer for its own native calls.
  /// </summary>
  public IBrasatecVisionProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.IBrasatecVisionProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IBrasatecVisionProxy obj) {
    // A null wrapper becomes a zero handle, so native calls receive a null pointer instead of a
    // null reference error.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecVisionProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is cleared before deleting so a later Dispose or the finalizer cannot
        // delete the same native object twice.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IBrasatecVisionProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (object.ReferenceEquals(this, obj)) {
      return true;
    } else if(!(obj is IBrasatecVisionProxy)) {
      return false;
    }
    // Equality goes by native address, so two separate wrappers around one native object compare
    // equal.
    return ((IBrasatecVisionProxy)obj).swigCPtr.Handle == swigCPtr.Handle;
  }

  public override int GetHashCode() {
    // The pointer is truncated to int; equal handles still give equal hashes, which keeps this
    // consistent with Equals.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual CameraInformationVector listAvailableCameras() {
    CameraInformationVector ret = new CameraInformationVector(NativeMethods.IBrasatecVisionProxy_listAvailableCameras(swigCPtr), true);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual bool hasCamera(CameraInformationProxy cameraInformation) {
    bool ret = NativeMethods.IBrasatecVisionProxy_hasCamera(swigCPtr, (int)cameraInformation);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual ICameraProxy getCamera(CameraInformationProxy cameraId) {
    IntPtr cPtr = NativeMethods.IBrasatecVisionProxy_getCamera(swigCPtr, (int)cameraId);
    // Created without ownership, so disposing the returned camera leaves the native camera alive;
    // a zero pointer yields null.
    ICameraProxy ret = (cPtr == IntPtr.Zero) ? null : new ICameraProxy(cPtr, false);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public virtual IFrameDecoderProxy CreateFrameDecoder(FrameDecoderTypeProxy type) {
    IntPtr cPtr = NativeMethods.IBrasatecVisionProxy_CreateFrameDecoder(swigCPtr, (int)type);
    // Created with ownership, so the caller's wrapper deletes the native decoder when disposed or
    // finalized.
    IFrameDecoderProxy ret = (cPtr == IntPtr.Zero) ? null : new IFrameDecoderProxy(cPtr, true);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

  public static IBrasatecVisionProxy getBrasatecVision(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy iObj) {
    // A null iObj is passed as a zero handle, and a zero result gives null.
    IntPtr cPtr = NativeMethods.IBrasatecVisionProxy_getBrasatecVision(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy.getCPtr(iObj));
    IBrasatecVisionProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecVisionProxy(cPtr, false);
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    return ret;
  }

}

}
