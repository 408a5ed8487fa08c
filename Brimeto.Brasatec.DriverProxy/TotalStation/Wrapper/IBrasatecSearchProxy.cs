/*
 * Wraps a native search object. Callers register listeners for search state changes, query which
 * parameter types and targets are supported, build a parameter with createParameter, then start or
 * cancel a search. Each method forwards swigCPtr and the handles of its arguments to
 * NativeMethods, then rethrows any exception the native side left pending. Instances come from
 * getBrasatecSearch and do not own the native search object, while the parameter and the type
 * vector handed back to the caller do own theirs.
 */
using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

public class IBrasatecSearchProxy : IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// HandleRef ties the pointer to this wrapper, so the wrapper is not collected while a native
  /// call is still using the pointer.
  /// </summary>
  internal IBrasatecSearchProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeMethods.CSharp_IBrasatecSearchProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IBrasatecSearchProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecSearchProxy() {
    Dispose();
  }
  
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is reset before the delete and the handle is then zeroed. Later calls
        // of Dispose or the finalizer therefore do nothing to the native object, but base.Dispose
        // still runs every time.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.CSharp_delete_IBrasatecSearchProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(System.Object obj) {
    bool equal = false;
    IBrasatecSearchProxy other = obj as IBrasatecSearchProxy;
    // Equality is by native address: two wrappers made separately for the same native search
    // object compare equal, and an argument of any other type gives false.
    if (other != null)
      equal = other.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
    return equal;
  }

  public override int GetHashCode() {
      return (int) swigCPtr.Handle.ToInt64();
  }

  public virtual void addSearchStateChangedListener(ISearchStateChangedListenerProxy listener) {
    NativeMethods.CSharp_IBrasatecSearchProxy_addSearchStateChangedListener(swigCPtr, ISearchStateChangedListenerProxy.GetCPointer(listener));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual void removeSearchStateChangedListener(ISearchStateChangedListenerProxy listener) {
    NativeMethods.CSharp_IBrasatecSearchProxy_removeSearchStateChangedListener(swigCPtr, ISearchStateChangedListenerProxy.GetCPointer(listener));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual SearchStateProxy getSearchState() {
    // The native int is cast straight to SearchStateProxy; a value with no named member is
    // returned as it is.
    SearchStateProxy ret = (SearchStateProxy)NativeMethods.CSharp_IBrasatecSearchProxy_getSearchState(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual SearchParameterTypeVector listSupportedParameterTypes() {
    // true hands ownership of the returned native vector to the wrapper, so disposing it frees the
    // native memory.
    SearchParameterTypeVector ret = new SearchParameterTypeVector(NativeMethods.CSharp_IBrasatecSearchProxy_listSupportedParameterTypes(swigCPtr), true);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isParameterSupported(SearchParameterTypeProxy searchParameterType) {
    bool ret = NativeMethods.CSharp_IBrasatecSearchProxy_isParameterSupported(swigCPtr, (int)searchParameterType);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual ISearchParameterProxy createParameter(SearchParameterTypeProxy searchParameterType) {
    IntPtr cPtr = NativeMethods.CSharp_IBrasatecSearchProxy_createParameter(swigCPtr, (int)searchParameterType);
    // A zero pointer from native gives null. Otherwise the new parameter owns its native object,
    // unlike the search wrapper itself.
    ISearchParameterProxy ret = (cPtr == IntPtr.Zero) ? null : new ISearchParameterProxy(cPtr, true);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isTargetSupported(ITargetProxy target) {
    bool ret = NativeMethods.CSharp_IBrasatecSearchProxy_isTargetSupported(swigCPtr, ITargetProxy.getCPtr(target));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

  public virtual void search(ISearchParameterProxy searchParameter) {
    NativeMethods.CSharp_IBrasatecSearchProxy_search(swigCPtr, ISearchParameterProxy.GetHandle(searchParameter));
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual void cancelSearch() {
    NativeMethods.CSharp_IBrasatecSearchProxy_cancelSearch(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public static IBrasatecSearchProxy getBrasatecSearch(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeMethods.CSharp_IBrasatecSearchProxy_getBrasatecSearch(IBrasatecInterfaceProxy.getCPtr(iObj));
    // The wrapper is built before the pending exception is checked. If an exception is pending, it
    // is thrown and the wrapper is left for collection, which does not delete the non-owned native
    // object.
    IBrasatecSearchProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecSearchProxy(cPtr, false);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
