/*
 * Wraps a native integer sensor property and exposes its value through getValue. It derives from
 * the common sensor-property proxy, passes that proxy the upcast pointer, and keeps the original
 * pointer for the integer accessor. Disposal deletes the native object only when this proxy owns
 * it, then chains to the base.
 */
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
public class IIntegerSensorProperty : Brimeto.Brasatec.DriverProxy.Common.Wrapper.ISensorPropertyProxy {
  private HandleRef swigCPtr;

  internal IIntegerSensorProperty(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_IIntegerSensorProperty_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetIntegerSensorPropertyHandle(IIntegerSensorProperty obj) {
    // Casting to object makes the null test a reference comparison, which bypasses any overloaded
    // equality operator.
    return ((object)obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IIntegerSensorProperty() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_IIntegerSensorProperty(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    return (obj is IIntegerSensorProperty) && ((IIntegerSensorProperty)obj).swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual int getValue() {
    int ret = NativeGnss.CSharp_IIntegerSensorProperty_getValue(swigCPtr);
    // A native failure is recorded as pending and rethrown here, and in that case ret is
    // discarded.
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }
}

}
