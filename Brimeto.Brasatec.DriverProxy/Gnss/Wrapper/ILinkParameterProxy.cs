/*
 * Wraps a native link-parameter object, held as a pointer inside a HandleRef, and forwards each
 * call to a NativeGnss entry point. After each native call it checks NativeGnss.PendingException
 * and rethrows any error raised on the native side. The static getters turn a base link-parameter
 * handle into one of several typed settings proxies that never own the native memory. Equality and
 * hashing follow the native address rather than the managed reference.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ILinkParameterProxy : IDisposable {
  /// <summary>
  /// The HandleRef keeps this wrapper alive for the length of any native call that receives it;
  /// Dispose resets it to a zero pointer.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; subclasses read and clear it in
  /// their own Dispose, so the delete happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal ILinkParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Turns a null wrapper into a zero handle, so the static getters can pass a null argument
  /// straight to the native side.
  /// </summary>
  internal static HandleRef GetHandle(ILinkParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Frees the native object through Dispose if the caller never disposed this wrapper.
  /// </summary>
  ~ILinkParameterProxy() {
    Dispose();
  }

  /// <summary>
  /// The native object is deleted only when owned, and ownership is cleared first; the handle is
  /// zeroed either way, so a second call does nothing. SuppressFinalize stops the finalizer from
  /// running Dispose again.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_ILinkParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Two wrappers over the same native address are equal even if they are different managed
  /// objects; after Dispose both handles are zero, so any two disposed wrappers compare equal.
  /// </summary>
  public override bool Equals(object obj) {
            ILinkParameterProxy p = obj as ILinkParameterProxy;
            if (p == null)
                 return false;
            return (swigCPtr.Handle.ToInt64() == p.swigCPtr.Handle.ToInt64());
  }
    
  /// <summary>
  /// Casting the 64-bit address to int keeps only its low 32 bits, for example 0x1_0000_0010 hashes
  /// to 0x10; equal addresses still give equal hashes, as Equals requires.
  /// </summary>
  public override int GetHashCode() {
     return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual LinkParameterTypeProxy getType() {
    // The native int is cast to the enum without a range check, so an unknown value comes back as
    // an unnamed LinkParameterTypeProxy value.
    int ret = NativeGnss.CSharp_ILinkParameterProxy_getType(swigCPtr);

    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return (LinkParameterTypeProxy)ret;
  }

  /// <summary>
  /// A null iObj becomes a zero handle. A zero result gives null; otherwise the proxy is built with
  /// cMemoryOwn false, so disposing it never deletes the native object. The pending-exception check
  /// runs after the proxy is built, so an error still throws even if a proxy exists.
  /// </summary>
  public static ILinkParameterInternalInternetSettingsProxy getLinkParameterInternalInternetSettings(ILinkParameterProxy iObj) {
    IntPtr cPtr = NativeGnss.CSharp_ILinkParameterProxy_getLinkParameterInternalInternetSettings(ILinkParameterProxy.GetHandle(iObj));
    ILinkParameterInternalInternetSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ILinkParameterInternalInternetSettingsProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ILinkParameterInternalRadioSettingsProxy getLinkParameterInternalRadioSettings(ILinkParameterProxy iObj) {
    IntPtr cPtr = NativeGnss.CSharp_ILinkParameterProxy_getLinkParameterInternalRadioSettings(ILinkParameterProxy.GetHandle(iObj));
    ILinkParameterInternalRadioSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ILinkParameterInternalRadioSettingsProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ILinkParameterInternalBluetoothSettingsProxy getLinkParameterInternalBluetoothSettings(ILinkParameterProxy iObj) {
    IntPtr cPtr = NativeGnss.CSharp_ILinkParameterProxy_getLinkParameterInternalBluetoothSettings(ILinkParameterProxy.GetHandle(iObj));
    ILinkParameterInternalBluetoothSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ILinkParameterInternalBluetoothSettingsProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ILinkParameterControllerInternetSettingsProxy getLinkParameterControllerInternetSettings(ILinkParameterProxy iObj) {
    IntPtr cPtr = NativeGnss.CSharp_ILinkParameterProxy_getLinkParameterControllerInternetSettings(ILinkParameterProxy.GetHandle(iObj));
    ILinkParameterControllerInternetSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ILinkParameterControllerInternetSettingsProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ILinkParameterRTXSatelliteSettingsProxy getLinkParameterRTXSatelliteSettings(ILinkParameterProxy iObj) {
    IntPtr cPtr = NativeGnss.CSharp_ILinkParameterProxy_getLinkParameterRTXSatelliteSettings(ILinkParameterProxy.GetHandle(iObj));
    ILinkParameterRTXSatelliteSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ILinkParameterRTXSatelliteSettingsProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ILinkParameterInternalModemSettingsProxy getLinkParameterInternalModemSettings(ILinkParameterProxy iObj) {
    IntPtr cPtr = NativeGnss.CSharp_ILinkParameterProxy_getLinkParameterInternalModemSettings(ILinkParameterProxy.GetHandle(iObj));
    ILinkParameterInternalModemSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ILinkParameterInternalModemSettingsProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ILinkParameterExternalRadioSettingsProxy getLinkParameterExternalRadioSettings(ILinkParameterProxy iObj) {
    IntPtr cPtr = NativeGnss.CSharp_ILinkParameterProxy_getLinkParameterExternalRadioSettings(ILinkParameterProxy.GetHandle(iObj));
    ILinkParameterExternalRadioSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ILinkParameterExternalRadioSettingsProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public static ILinkParameterSBASSatelliteSettingsProxy getLinkParameterSBASSatelliteSettings(ILinkParameterProxy iObj) {
    IntPtr cPtr = NativeGnss.CSharp_ILinkParameterProxy_getLinkParameterSBASSatelliteSettings(ILinkParameterProxy.GetHandle(iObj));
    ILinkParameterSBASSatelliteSettingsProxy ret = (cPtr == IntPtr.Zero) ? null : new ILinkParameterSBASSatelliteSettingsProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
