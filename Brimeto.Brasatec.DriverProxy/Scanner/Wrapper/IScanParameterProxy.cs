/*
 * Wraps one native scan-parameter object behind a handle, so C# code can read and set its
 * resolution, frame, point format and scan file path, list the types it offers, create resolutions
 * and frames, and ask for an estimate. Each method passes the handle to the matching
 * NativeBindings function and then checks NativeBindings.ErrorState, throwing the retrieved
 * exception if an error is pending. Resolutions and frames come back in wrappers built with an
 * ownership flag of false, so disposing them releases nothing. Vectors and the estimate are built
 * with true, so their owners release them on Dispose. Dispose releases this object's native side
 * only when swigCMemOwn is set.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.Scanning;

public class IScanParameterProxy : IDisposable {
  /// <summary>
  /// HandleRef pairs the native pointer with this wrapper, which keeps the wrapper from being
  /// collected while a native call that received the handle is still running.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Decides whether Dispose calls the native release; a wrapper built with false only clears its
  /// handle.
  /// </summary>
  protected bool swigCMemOwn;

  internal IScanParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper becomes a zero handle, so the native function receives a null pointer instead
  /// of the call throwing.
  /// </summary>
  internal static HandleRef GetCPtr(IScanParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Lets owned native memory be released even if the caller never disposes the wrapper.
  /// </summary>
  ~IScanParameterProxy() {
    Dispose();
  }

  /// <summary>
  /// The flag is cleared before release and the handle is zeroed afterwards, so a second Dispose,
  /// for example from the finalizer, releases nothing again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.IScanParameterProxy_release(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality compares native addresses, so two wrappers around the same native object are equal,
  /// and any two disposed wrappers (both zero) are equal too.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IScanParameterProxy) {
      IntPtr otherHandle = ((IScanParameterProxy)obj).swigCPtr.Handle;
      equal = (this.swigCPtr.Handle.ToInt64() == otherHandle.ToInt64());
    }
    return equal;
  }

  /// <summary>
  /// The 64-bit address is cast to int, which keeps only its low 32 bits in the default unchecked
  /// context, e.g. 0x100000010 hashes to 0x10.
  /// </summary>
  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual IScanResolutionProxy getResolution() {
    IntPtr cPtr = NativeBindings.IScanParameterProxy_getResolution(swigCPtr);
    // A zero pointer gives null. Otherwise the wrapper gets false, so disposing it leaves the
    // native resolution alone.
    IScanResolutionProxy ret = (cPtr == IntPtr.Zero) ? null : new IScanResolutionProxy(cPtr, false);
    // The error check comes after wrapping, so if it throws, the wrapper that was just built is
    // simply dropped.
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public virtual void setResolution(IScanResolutionProxy resolution) {
    NativeBindings.IScanParameterProxy_setResolution(swigCPtr, IScanResolutionProxy.ToHandleRef(resolution));
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy getFrame() {
    IntPtr cPtr = NativeBindings.IScanParameterProxy_getFrame(swigCPtr);
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy(cPtr, false);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public virtual void setFrame(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy frame) {
    NativeBindings.IScanParameterProxy_setFrame(swigCPtr, Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy.getCPtr(frame));
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

  public virtual PointFormatTypeProxy getPointFormatType() {
    // The int is cast straight to the enum without a range check, so a value outside the defined
    // members comes through unchanged.
    PointFormatTypeProxy ret = (PointFormatTypeProxy)NativeBindings.IScanParameterProxy_getPointFormatType(swigCPtr);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public virtual void setPointFormatType(PointFormatTypeProxy pointFormatType) {
    NativeBindings.IScanParameterProxy_setPointFormatType(swigCPtr, (int)pointFormatType);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

  public virtual string getScanFilePath() {
    string ret = NativeBindings.IScanParameterProxy_getScanFilePath(swigCPtr);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public virtual void setScanFilePath(string scanFilePath) {
    NativeBindings.IScanParameterProxy_setScanFilePath(swigCPtr, scanFilePath);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

  public virtual ResolutionTypeVector listAllScanResolutionTypes() {
    // Built with true, so disposing the returned vector releases its native memory.
    ResolutionTypeVector ret = new ResolutionTypeVector(NativeBindings.IScanParameterProxy_listAllScanResolutionTypes(swigCPtr), true);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public virtual IScanResolutionProxy createScanResolution(ResolutionTypeProxy resolutionType) {
    IntPtr cPtr = NativeBindings.IScanParameterProxy_createScanResolution(swigCPtr, (int)resolutionType);
    // As with getResolution, the new resolution is wrapped without ownership.
    IScanResolutionProxy ret = (cPtr == IntPtr.Zero) ? null : new IScanResolutionProxy(cPtr, false);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public virtual FrameTypeVectorScanner listAllFrameTypes() {
    FrameTypeVectorScanner ret = new FrameTypeVectorScanner(NativeBindings.IScanParameterProxy_listAllFrameTypes(swigCPtr), true);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy createScanFrame(Brimeto.Brasatec.DriverProxy.Common.Wrapper.FrameTypeProxy scanFrameType) {
    IntPtr cPtr = NativeBindings.IScanParameterProxy_createScanFrame(swigCPtr, (int)scanFrameType);
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy(cPtr, false);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public virtual PointFormatTypeVector listAllPointFormatTypes() {
    PointFormatTypeVector ret = new PointFormatTypeVector(NativeBindings.IScanParameterProxy_listAllPointFormatTypes(swigCPtr), true);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public virtual IScanEstimateProxy estimateScan() {
    IntPtr cPtr = NativeBindings.IScanParameterProxy_estimateScan(swigCPtr);
    // Unlike resolutions and frames, the estimate wrapper gets true, so its Dispose or finalizer
    // releases the native estimate.
    IScanEstimateProxy ret = (cPtr == IntPtr.Zero) ? null : new IScanEstimateProxy(cPtr, true);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public virtual IScanResolutionProxy getDefaultResolution() {
    IntPtr cPtr = NativeBindings.IScanParameterProxy_getDefaultResolution(swigCPtr);
    IScanResolutionProxy ret = (cPtr == IntPtr.Zero) ? null : new IScanResolutionProxy(cPtr, false);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy getDefaultFrame() {
    IntPtr cPtr = NativeBindings.IScanParameterProxy_getDefaultFrame(swigCPtr);
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy(cPtr, false);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

}

}
