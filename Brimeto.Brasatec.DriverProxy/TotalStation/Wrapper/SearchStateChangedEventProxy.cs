/*
 * Wraps a native search-state-changed event object through a handle. The state goes into the
 * native constructor as an int and comes back from getSearchState as an int cast to
 * SearchStateProxy. The native object is deleted on Dispose or finalization, but only when this
 * wrapper owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
using System;
using System.Runtime.InteropServices;
using AutolockCalibrationBridge;

public class SearchStateChangedEventProxy : IDisposable {
  /// <summary>
  /// Handle to the native object; it becomes the zero handle once Dispose has run.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; Dispose clears it before deleting
  /// so the delete runs at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal SearchStateChangedEventProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, so native calls receive a null pointer instead of
  /// failing here.
  /// </summary>
  internal static HandleRef GetCPtr(SearchStateChangedEventProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SearchStateChangedEventProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      // A zero handle means already disposed, so a second Dispose, including the one from the
      // finalizer, does nothing.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.CSharp_delete_SearchStateChangedEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality is identity of the native address, so two wrappers around the same native object
  /// compare equal.
  /// </summary>
  public override bool Equals(object obj) {
    return (obj as SearchStateChangedEventProxy != null) && (this.swigCPtr.Handle.ToInt64() == SearchStateChangedEventProxy.GetCPtr((SearchStateChangedEventProxy)obj).Handle.ToInt64());
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The new native object is always owned, so this wrapper deletes it on Dispose.
  /// </summary>
  public SearchStateChangedEventProxy(SearchStateProxy searchState) : this(NativeMethods.CSharp_new_SearchStateChangedEventProxy__SWIG_0((int)searchState), true) {
    // Native errors are queued in NativeMethods.PendingException and rethrown here after the call
    // returns.
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public SearchStateProxy getSearchState() {
    int ret = NativeMethods.CSharp_SearchStateChangedEventProxy_getSearchState(swigCPtr);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    return (SearchStateProxy)ret;
  }

}

}
