/*
 * Specialises the feature proxy for an SBAS feature, keeping its own native address while the base
 * holds the upcast one.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
  using System;
  using System.Runtime.InteropServices;
  using App.ElectronicBubble;

  public class IRTKFeatureSBASProxy : IRTKFeatureProxy {
    private HandleRef swigCPtr;

    /// <summary>
    /// The base receives the address converted to the base native type. This class keeps the
    /// original in its own swigCPtr, which hides the base's private field.
    /// </summary>
    internal IRTKFeatureSBASProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.IRTKFeatureSBAS_SWIGUpcast(cPtr), cMemoryOwn) {
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetCPtr(IRTKFeatureSBASProxy obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IRTKFeatureSBASProxy() {
      Dispose();
    }

    public override void Dispose() {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          // swigCMemOwn is the base field, so clearing it here makes base.Dispose below skip
          // delete_IRTKFeature; the object is deleted once, through the derived type.
          if (swigCMemOwn) {
            swigCMemOwn = false;
            NativeGnss.delete_IRTKFeatureSBAS(swigCPtr);
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
        // Also resets the base handle, so later base getType calls pass a zero pointer.
        base.Dispose();
      }
    }

    public override bool Equals(object obj) {
      IRTKFeatureSBASProxy p = obj as IRTKFeatureSBASProxy;
      if (p == null) return false;
      return p.swigCPtr.Handle == this.swigCPtr.Handle;
    }

    public override int GetHashCode() {
      return (int)swigCPtr.Handle.ToInt64();
    }

  }
}
