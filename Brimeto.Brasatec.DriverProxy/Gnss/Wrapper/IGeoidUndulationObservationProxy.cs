/*
 * Wraps a native geoid undulation observation as a subclass of IGNSSObservationProxy and exposes
 * its deviation value. The constructor hands the base class an upcast pointer while keeping its
 * own derived pointer, so the two classes may hold different addresses for the same object.
 * Dispose deletes an owned object through the derived-type delete, then calls base.Dispose.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
  using global::System.Runtime.InteropServices;

  public class IGeoidUndulationObservationProxy : global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.IGNSSObservationProxy {
    private global::System.Runtime.InteropServices.HandleRef swigCPtr;

    /// <summary>
    /// The base receives the pointer converted to the base-type address; this class keeps the
    /// original for its own native calls.
    /// </summary>
    internal IGeoidUndulationObservationProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(global::App.ElectronicBubble.NativeGnss.CSharp_IGeoidUndulationObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
      this.swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
    }

    internal static global::System.Runtime.InteropServices.HandleRef ToHandleRef(global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.IGeoidUndulationObservationProxy obj) {
      return obj != null ? obj.swigCPtr : new global::System.Runtime.InteropServices.HandleRef((object) null, global::System.IntPtr.Zero);
    }

    ~IGeoidUndulationObservationProxy() {
      this.Dispose();
    }

    public override void Dispose() {
      lock (this) {
        if (this.swigCPtr.Handle != global::System.IntPtr.Zero) {
          // The inherited ownership flag is cleared here, before base.Dispose runs, so ownership
          // is given up by the time the base class checks it.
          if (this.swigCMemOwn) {
            this.swigCMemOwn = false;
            global::App.ElectronicBubble.NativeGnss.CSharp_delete_IGeoidUndulationObservationProxy(this.swigCPtr);
          }
          this.swigCPtr = new global::System.Runtime.InteropServices.HandleRef((object) null, global::System.IntPtr.Zero);
        }
        global::System.GC.SuppressFinalize(this);
        base.Dispose();
      }
    }

    public override bool Equals(object obj) {
      global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.IGeoidUndulationObservationProxy other = obj as global::Brimeto.Brasatec.DriverProxy.Gnss.Wrapper.IGeoidUndulationObservationProxy;
      if (other == null) {
        return false;
      }
      // Compares derived-type addresses, not the base-class pointers.
      return other.swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }

    public override int GetHashCode() {
      return (int) this.swigCPtr.Handle.ToInt64();
    }

    public virtual double getDeviation() {
      // Native errors are not returned directly; they are stored and checked right after the call.
      double result = global::App.ElectronicBubble.NativeGnss.CSharp_IGeoidUndulationObservationProxy_getDeviation(this.swigCPtr);
      if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) {
        throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
      }
      return result;
    }
  }
}
