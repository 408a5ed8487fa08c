/*
 * Wraps a native scanner object: each public method forwards to a matching NativeBindings entry
 * point with the stored pointer, then checks NativeBindings.ErrorState and throws any pending
 * native error as a managed exception. Listener registration, scan control and state queries all
 * follow this call-then-check order. Whether Dispose deletes the native object depends on the
 * ownership flag given at construction.
 */
using System;
using System.Runtime.InteropServices;
using App.Scanning;

namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

public class IBrasatecScannerProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class receives the pointer converted by IBrasatecScannerProxy_SWIGUpcast, while
  /// swigCPtr keeps cPtr itself for the scanner calls made in this class.
  /// </summary>
  internal IBrasatecScannerProxy(IntPtr cPtr, bool cMemoryOwn) : base (NativeBindings.IBrasatecScannerProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(IBrasatecScannerProxy obj) {
    // A null wrapper maps to a zero handle rather than being dereferenced.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecScannerProxy() {
    Dispose();
  }

  public override void Dispose() {
    // The lock keeps an explicit Dispose and the finalizer from running this block at the same
    // time; the ownership flag is cleared before the native delete and the handle is zeroed after
    // it, so a second call deletes nothing.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeBindings.delete_IBrasatecScannerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // base.Dispose runs on every call, including when the handle was already zero.
      base.Dispose();
    }
  }
  public override bool Equals(object obj)
  {
  // Equality is by native address: two distinct wrappers around the same pointer are equal.
  var brasatecScanner = obj as IBrasatecScannerProxy;
        if (brasatecScanner != null)
        {
        return brasatecScanner.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();    
        }
        else
        {
            return false;
        }
   }
   public override int GetHashCode()
   {
    // Uses the same address as Equals, so equal wrappers hash alike; the 64-bit value is narrowed
    // to int.
    return (int) swigCPtr.Handle.ToInt64();
   }

  public virtual void addScanDataListener(IScanDataListenerProxy listener) {
    NativeBindings.IBrasatecScannerProxy_addScanDataListener(swigCPtr, IScanDataListenerProxy.GetHandle(listener));
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

  public virtual void removeScanDataListener(IScanDataListenerProxy listener) {
    NativeBindings.IBrasatecScannerProxy_removeScanDataListener(swigCPtr, IScanDataListenerProxy.GetHandle(listener));
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

  public virtual void addScanProgressListener(IScanProgressListenerProxy listener) {
    NativeBindings.IBrasatecScannerProxy_addScanProgressListener(swigCPtr, IScanProgressListenerProxy.GetCPtr(listener));
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

  public virtual void removeScanProgressListener(IScanProgressListenerProxy listener) {
    NativeBindings.IBrasatecScannerProxy_removeScanProgressListener(swigCPtr, IScanProgressListenerProxy.GetCPtr(listener));
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

  public virtual void addScanStateListener(IScanStateListenerProxy listener) {
    NativeBindings.IBrasatecScannerProxy_addScanStateListener(swigCPtr, IScanStateListenerProxy.ToHandleRef(listener));
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

  public virtual void removeScanStateListener(IScanStateListenerProxy listener) {
    NativeBindings.IBrasatecScannerProxy_removeScanStateListener(swigCPtr, IScanStateListenerProxy.ToHandleRef(listener));
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

  public virtual ScanStateProxy getScanningState() {
    // The native result is cast straight to ScanStateProxy, and the error check runs only after
    // the cast.
    ScanStateProxy ret = (ScanStateProxy)NativeBindings.IBrasatecScannerProxy_getScanningState(swigCPtr);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public virtual void startScan(IScanParameterProxy scanParameter) {
    NativeBindings.IBrasatecScannerProxy_startScan(swigCPtr, IScanParameterProxy.GetCPtr(scanParameter));
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

  public virtual void stopScan() {
    NativeBindings.IBrasatecScannerProxy_stopScan(swigCPtr);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

  public virtual void suspendScan() {
    NativeBindings.IBrasatecScannerProxy_suspendScan(swigCPtr);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

  public virtual void resumeScan() {
    NativeBindings.IBrasatecScannerProxy_resumeScan(swigCPtr);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
  }

  public virtual IScanParameterProxy createScanParameter() {
    IntPtr cPtr = NativeBindings.IBrasatecScannerProxy_createScanParameter(swigCPtr);
    // A zero pointer gives null; otherwise the new wrapper owns the native parameter object
    // (true), so its Dispose or finalizer deletes it.
    IScanParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new IScanParameterProxy(cPtr, true);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }

  public static IBrasatecScannerProxy getBrasatecScanner(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeBindings.IBrasatecScannerProxy_getBrasatecScanner(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IBrasatecInterfaceProxy.getCPtr(iObj));
    // The result is created with ownership false, so disposing it never deletes the native
    // scanner; a zero pointer from the native lookup for iObj gives null.
    IBrasatecScannerProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecScannerProxy(cPtr, false);
    if (NativeBindings.ErrorState.Pending) throw NativeBindings.ErrorState.Retrieve();
    return ret;
  }
}

}
