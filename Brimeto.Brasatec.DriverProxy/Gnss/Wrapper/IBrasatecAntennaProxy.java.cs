/*
 * Wraps a native antenna interface object. Each method forwards through NativeGnss using the
 * stored handle, then rethrows any exception the native call left pending. getBrasatecAntenna
 * builds this view from a general interface proxy. Dispose deletes the native object only when
 * this wrapper owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;

public class IBrasatecAntennaProxy : IBrasatecInterfaceProxy {
  /// <summary>
  /// Pointer to the native object as this type, while the base keeps the upcast pointer; HandleRef
  /// keeps this wrapper reachable for the length of each native call.
  /// </summary>
  private HandleRef swigCPtr;

  internal IBrasatecAntennaProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_IBrasatecAntennaProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IBrasatecAntennaProxy obj) {
    return ((object)obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecAntennaProxy() {    
    Dispose();
  }

  /// <summary>
  /// The ownership flag is cleared before the delete and the handle zeroed after it, so a second
  /// Dispose or the finalizer frees nothing twice; the lock stops two threads deleting the same
  /// object.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_IBrasatecAntennaProxy(swigCPtr);
        }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IBrasatecAntennaProxy)
      equal = (swigCPtr.Handle == ((IBrasatecAntennaProxy)obj).swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual AntennaTypeVector listSupportedAntennaTypes() {
    AntennaTypeVector ret = new AntennaTypeVector(NativeGnss.CSharp_IBrasatecAntennaProxy_listSupportedAntennaTypes(swigCPtr), true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isSupported(AntennaTypeProxy type) {
    bool ret = NativeGnss.CSharp_IBrasatecAntennaProxy_isSupported(swigCPtr, (int)type);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual IAntennaProxy getAntenna(AntennaTypeProxy type) {
    // The wrapper owns the returned object, so disposing it deletes it; a zero pointer is still
    // wrapped here rather than mapped to null as getBrasatecAntenna does.
    IAntennaProxy ret = new IAntennaProxy(NativeGnss.CSharp_IBrasatecAntennaProxy_getAntenna(swigCPtr, (int)type), true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setAntenna(IAntennaExternalProxy antenna) {
    NativeGnss.CSharp_IBrasatecAntennaProxy_setAntenna(swigCPtr, IAntennaExternalProxy.GetAntennaExternalHandle(antenna));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  public static IBrasatecAntennaProxy getBrasatecAntenna(IBrasatecInterfaceProxy iObj) {
    IntPtr cPtr = NativeGnss.CSharp_IBrasatecAntennaProxy_getBrasatecAntenna(IBrasatecInterfaceProxy.getCPtr(iObj));
    // A zero pointer gives null; otherwise the wrapper does not own the object, so its Dispose
    // never deletes it.
    IBrasatecAntennaProxy ret = (cPtr == IntPtr.Zero) ? null : new IBrasatecAntennaProxy(cPtr, false);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
