/*
 * Typed proxy over a native antenna-height log parameter that adds a getter and a setter for the
 * height configuration. Like the other proxies, it keeps its own pointer next to the base class's
 * upcast pointer and disposes both in one chained call. Both accessors check
 * NativeGnss.PendingException after the native call.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ILogAntennaHeightParameterProxy : ILogParameterProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base class stores the upcast pointer, and this class stores cPtr for its own getter and
  /// setter.
  /// </summary>
  internal ILogAntennaHeightParameterProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_ILogAntennaHeightParameterProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandle(ILogAntennaHeightParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogAntennaHeightParameterProxy() {
    Dispose();
  }

  /// <summary>
  /// When owned, the native object is deleted here and ownership is cleared, so base.Dispose only
  /// zeroes the base handle.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_ILogAntennaHeightParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
            ILogAntennaHeightParameterProxy p = obj as ILogAntennaHeightParameterProxy;
            if (p == null)
                 return false;
            return (swigCPtr.Handle.ToInt64() == p.swigCPtr.Handle.ToInt64());
  }
    
  public override int GetHashCode() {
     return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// A zero pointer from the native side returns null. Otherwise the configuration proxy is built
  /// with cMemoryOwn false, so disposing it never deletes the native configuration.
  /// </summary>
  public virtual AntennaHeightConfigurationProxy getHeightConfiguration() {
    IntPtr cPtr = NativeGnss.CSharp_ILogAntennaHeightParameterProxy_getHeightConfiguration(swigCPtr);
    AntennaHeightConfigurationProxy ret = (cPtr == IntPtr.Zero) ? null : new AntennaHeightConfigurationProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  /// <summary>
  /// Passes the argument's native pointer, obtained through
  /// AntennaHeightConfigurationProxy.GetCPtr, to the native setter; this wrapper keeps no managed
  /// reference to the argument. An error raised natively is rethrown after the call.
  /// </summary>
  public virtual void setHeightConfiguration(AntennaHeightConfigurationProxy heightConfiguration) {
    NativeGnss.CSharp_ILogAntennaHeightParameterProxy_setHeightConfiguration(swigCPtr, AntennaHeightConfigurationProxy.GetCPtr(heightConfiguration));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
