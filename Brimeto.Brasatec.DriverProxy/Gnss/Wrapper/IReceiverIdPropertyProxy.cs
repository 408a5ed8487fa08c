/*
 * Wraps a native receiver-id sensor property as an integer sensor property. It keeps its own
 * native pointer beside the upcast one held by the base class. Instances come from the static
 * lookup, which converts a generic sensor property proxy into a non-owning wrapper. Disposing such
 * a wrapper clears its handle without deleting the native object.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;


public class IReceiverIdPropertyProxy : IIntegerSensorProperty {
  private HandleRef handleRef;

  internal IReceiverIdPropertyProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_IReceiverIdPropertyProxy_SWIGUpcast(cPtr), cMemoryOwn) {
	  handleRef = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetReceiverIdHandle(IReceiverIdPropertyProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.handleRef;
  }

  
  ~IReceiverIdPropertyProxy() {
    Dispose();
  }

   public override void Dispose() {
    lock(this) {
      if(handleRef.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_IReceiverIdPropertyProxy(handleRef);
        }
        handleRef = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IReceiverIdPropertyProxy)
      equal = (this.handleRef.Handle == ((IReceiverIdPropertyProxy)obj).handleRef.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)handleRef.Handle.ToInt64();
  }

  /// <summary>
  /// Returns null when the native lookup yields a zero pointer. Any pending native exception is
  /// thrown only after the wrapper is built, so in that case the wrapper is discarded.
  /// </summary>
  public static IReceiverIdPropertyProxy getReceiverIdProperty(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ISensorPropertyProxy iObj) {
    IntPtr cPtr = NativeGnss.CSharp_IReceiverIdPropertyProxy_getReceiverIdProperty(Brimeto.Brasatec.DriverProxy.Common.Wrapper.ISensorPropertyProxy.getCPtr(iObj));
    IReceiverIdPropertyProxy ret = (cPtr == IntPtr.Zero) ? null : new IReceiverIdPropertyProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
