/*
 * Wraps a native RTK feature object, deleting it on Dispose or finalization when this proxy owns
 * it, and exposes its type through getType.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
  using System;
  using System.Runtime.InteropServices;
  using App.ElectronicBubble;

  public class IRTKFeatureProxy : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal IRTKFeatureProxy(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetCPtr(IRTKFeatureProxy obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IRTKFeatureProxy() {
      Dispose();
    }

    /// <summary>
    /// Repeated calls are harmless: after the first, the handle is zero, so the native delete runs
    /// at most once, and SuppressFinalize stops the finalizer from running it again.
    /// </summary>
    public virtual void Dispose() {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            NativeGnss.delete_IRTKFeature(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public override bool Equals(object obj) {
      IRTKFeatureProxy p = obj as IRTKFeatureProxy;
      if (p == null) return false;
      return p.swigCPtr.Handle == this.swigCPtr.Handle;
    }

    public override int GetHashCode() {
      return (int)swigCPtr.Handle.ToInt64();
    }

    virtual public RTKFeatureTypeProxy getType() {
      // The native int is cast to the enum unchecked, so a value with no matching member still
      // converts.
      int ret = NativeGnss.IRTKFeature_getType(swigCPtr);
      // Native errors are stored rather than thrown across the boundary, and are rethrown here
      // after the call.
      if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
      return (RTKFeatureTypeProxy)ret;
    }

  }
}
