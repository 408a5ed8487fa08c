/*
 * Wraps a native radio configuration object that lists the supported output power levels and reads
 * and sets the current level, each as a double. The constructor passes an upcast pointer to
 * IRadioConfigurationGnssProxy and keeps the derived pointer for its own native calls, so each
 * level of the hierarchy holds its own handle and ownership flag. Every native call is followed by
 * a check of NativeGnss.PendingException, which turns a failure recorded on the native side into a
 * managed exception.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class IRadioConfigurationOutputPowerProxy : IRadioConfigurationGnssProxy {
  private HandleRef swigCPtr;
  private bool swigCMemOwnDerived;
  
  internal IRadioConfigurationOutputPowerProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.IRadioConfigurationOutputPowerProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef GetCPtr(IRadioConfigurationOutputPowerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRadioConfigurationOutputPowerProxy() {
    Dispose();
  }
  
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          // The ownership flag is cleared before the delete, so a later Dispose, whether called
          // directly or from the finalizer, cannot delete the same native object a second time.
          NativeGnss.delete_IRadioConfigurationOutputPowerProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Base disposal runs only after this level has released its handle, so the derived native
      // object goes first and the base then drops its own upcast pointer.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    IRadioConfigurationOutputPowerProxy p = obj as IRadioConfigurationOutputPowerProxy;
    return (p != null) && (swigCPtr.Handle.ToInt64() == p.swigCPtr.Handle.ToInt64());
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }
  
  public virtual DoubleVectorGNSS listSupportedOutputPowerModes() {
    DoubleVectorGNSS ret = new DoubleVectorGNSS(NativeGnss.IRadioConfigurationOutputPowerProxy_listSupportedOutputPowerModes(swigCPtr), true);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual bool isOutputPowerSupported(double outputPower) {
    bool ret = NativeGnss.IRadioConfigurationOutputPowerProxy_isOutputPowerSupported(swigCPtr, outputPower);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getOutputPower() {
    double ret = NativeGnss.IRadioConfigurationOutputPowerProxy_getOutputPower(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual void setOutputPower(double outputPower) {
    NativeGnss.IRadioConfigurationOutputPowerProxy_setOutputPower(swigCPtr, outputPower);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

}

}
