/*
 * Wraps a native tilt-precision observation and reads its pitch, roll and yaw precision values.
 * Each getter calls native code and rethrows any pending native error. Disposal first deletes this
 * level's native object when it is owned, then hands over to the base observation wrapper.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;

public class ITiltPrecisionObservationProxy : IGNSSObservationProxy {
  /// <summary>
  /// The base receives the pointer converted by the upcast call, while this class keeps the
  /// original pointer for its own native calls.
  /// </summary>
  internal ITiltPrecisionObservationProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(global::App.ElectronicBubble.NativeGnss.CSharp_ITiltPrecisionObservationProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetHandle(ITiltPrecisionObservationProxy obj) {
    if ((obj == null)) return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    return obj.swigCPtr;
  }

  /// <summary>
  /// Kept apart from the base's handle; Dispose zeroes it so that repeat calls skip the delete.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  ~ ITiltPrecisionObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::App.ElectronicBubble.NativeGnss.CSharp_delete_ITiltPrecisionObservationProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      // Runs after this level's pointer is cleared; when this level did the delete, swigCMemOwn is
      // already false by then.
      base.Dispose();
    }
  }

  public override bool Equals(System.Object obj) {
    if (((object)obj) != null) {
    } else {
      return false;
    }
    if (!(obj is ITiltPrecisionObservationProxy)) return false;
    // Compares this class's own pointer, not the upcast one.
    return (((ITiltPrecisionObservationProxy)obj).swigCPtr.Handle) == swigCPtr.Handle;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual double getPitchPrecision() {
    double ret = global::App.ElectronicBubble.NativeGnss.CSharp_ITiltPrecisionObservationProxy_getPitchPrecision(swigCPtr);
    // A pending native error is thrown before ret is returned, so the value is dropped on failure;
    // the roll and yaw getters follow the same pattern.
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getRollPrecision() {
    double ret = global::App.ElectronicBubble.NativeGnss.CSharp_ITiltPrecisionObservationProxy_getRollPrecision(swigCPtr);
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getYawPrecision() {
    double ret = global::App.ElectronicBubble.NativeGnss.CSharp_ITiltPrecisionObservationProxy_getYawPrecision(swigCPtr);
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
