/*
 * Wraps a native sensor property holding a long value and reads it through P/Invoke. It sits
 * between the generic sensor-property wrapper and derived wrappers such as the installed-memory
 * property, which call this class's Dispose after their own delete.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ILongSensorProperty : ISensorPropertyProxy {
    private HandleRef swigCPtr;

  public ILongSensorProperty(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.ILongSensorProperty_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(ILongSensorProperty obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILongSensorProperty() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
        swigCMemOwn = false;
        TorvaDorCommonPINVOKE.delete_ILongSensorProperty(swigCPtr);
      }
      swigCPtr = new HandleRef(null, IntPtr.Zero);
      GC.SuppressFinalize(this);
      // Runs after this level's handle is zeroed, so disposal proceeds from the most derived
      // wrapper down to the base.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ILongSensorProperty) {
      IntPtr handle = ((ILongSensorProperty)obj).swigCPtr.Handle;
      equal = (handle.ToInt64() == swigCPtr.Handle.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual long getValue() {
    long ret = TorvaDorCommonPINVOKE.ILongSensorProperty_getValue(swigCPtr);
    // If the native call left an exception pending, it is thrown here and the returned value is
    // discarded.
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
