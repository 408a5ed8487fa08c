/*
 * Wraps a native number-of-channels property so it can be used as an IIntegerSensorProperty,
 * keeping its own native pointer next to the upcast one held by the base.
 * getNumberOfChannelsProperty converts a generic sensor property proxy into this type without
 * taking ownership.
 */
using System;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class INumberOfChannelsPropertyProxy : IIntegerSensorProperty {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the upcast pointer while swigCPtr keeps the original cPtr, so both refer to one
  /// native object through different addresses.
  /// </summary>
  internal INumberOfChannelsPropertyProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.INumberOfChannelsProperty_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetNumberOfChannelsHandle(INumberOfChannelsPropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~INumberOfChannelsPropertyProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // The ownership flag is cleared before base.Dispose is called, so the base sees the object
        // as not owned.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_INumberOfChannelsProperty(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    if (obj as INumberOfChannelsPropertyProxy == null) {
      return false;
    }
    return ((INumberOfChannelsPropertyProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public static INumberOfChannelsPropertyProxy getNumberOfChannelsProperty(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ISensorPropertyProxy iObj) {
    IntPtr cPtr = NativeGnss.INumberOfChannelsProperty_getNumberOfChannelsProperty(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ISensorPropertyProxy.getCPtr(iObj));
    // A zero pointer becomes null; otherwise the proxy is created with ownership false, so
    // disposing it never deletes the native object.
    INumberOfChannelsPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new INumberOfChannelsPropertyProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
