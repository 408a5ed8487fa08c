/*
 * Gives a typed view of a native interface for reading sensor properties. getProperty looks a
 * property up by type and returns a non-owning wrapper, or null when the native side returns a
 * zero pointer. The static getBrasatecSensorProperties converts a generic interface wrapper into
 * this view. The constructor stores the derived pointer here and an upcast one in the base, as the
 * power wrapper does.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{

using System;
using System.Runtime.InteropServices;

public class IBrasatecSensorPropertiesProxy : IBrasatecInterfaceProxy {
  private HandleRef swigCPtr;

  public IBrasatecSensorPropertiesProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IBrasatecSensorPropertiesProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IBrasatecSensorPropertiesProxy obj) {
    return (obj == null) ? new HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecSensorPropertiesProxy() {
    Dispose();
  }

  /// <summary>
  /// Order matters here: the derived delete runs and clears swigCMemOwn before base.Dispose, which
  /// then only resets the base handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IBrasatecSensorPropertiesProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

    public override bool Equals(object obj) {
      bool equal = false;
      if (obj is IBrasatecSensorPropertiesProxy)
        equal = (((IBrasatecSensorPropertiesProxy)obj).swigCPtr.Handle == swigCPtr.Handle);
      return equal;
    }

    public override int GetHashCode() {
      return (int)swigCPtr.Handle.ToInt64();
    }

  public virtual ISensorPropertyProxy getProperty(SensorPropertyTypeProxy sensorPropertyType) {
    // The enum is passed to the native side as its underlying integer value.
    IntPtr cPtr = TorvaDorCommonPINVOKE.IBrasatecSensorPropertiesProxy_getProperty(swigCPtr, (int)sensorPropertyType);
    ISensorPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new ISensorPropertyProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IBrasatecSensorPropertiesProxy getBrasatecSensorProperties(IBrasatecInterfaceProxy iObj) {
    // A null iObj becomes a zero handle through the base getCPtr before the native call. A zero
    // result is returned as null.
    IntPtr cPtr = TorvaDorCommonPINVOKE.IBrasatecSensorPropertiesProxy_getBrasatecSensorProperties(IBrasatecInterfaceProxy.getCPtr(iObj));
    IBrasatecSensorPropertiesProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecSensorPropertiesProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
