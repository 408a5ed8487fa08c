/*
 * Exposes a native radio rover settings object, adding a getter and a setter for the base station
 * index to the shared radio settings proxy. Each native call is followed by a check of
 * NativeGnss.PendingException, which rethrows any error the native side recorded. Proxies made by
 * the cast helper in ICorrectionDataSourceProxy do not own their native object.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class ICorrectionDataSourceRadioRoverSettingsProxy : ICorrectionDataSourceRadioSettingsProxy {
  private HandleRef swigCPtr;
  
  internal ICorrectionDataSourceRadioRoverSettingsProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.SWIGICorrectionDataSourceRadioRoverSettingsProxyUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef GetHandleRef(ICorrectionDataSourceRadioRoverSettingsProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~ICorrectionDataSourceRadioRoverSettingsProxy() {
    Dispose();
  }
  
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_ICorrectionDataSourceRadioRoverSettingsProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      // Runs after this level's delete so the base proxy releases its upcast handle; by then the
      // ownership flag is already false.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool returnValue;
    // The as cast accepts this class and its subclasses only, so the same native object wrapped as
    // another proxy type compares unequal.
    ICorrectionDataSourceRadioRoverSettingsProxy other = obj as ICorrectionDataSourceRadioRoverSettingsProxy;
    if (other == null)
      returnValue = false;
    else
      returnValue = swigCPtr.Handle.ToInt64() == other.swigCPtr.Handle.ToInt64();
    return returnValue;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual short getBaseStationIndex() 
  {
    
    // The value comes straight from the native object; nothing is cached here.
    short returnValue = NativeGnss.ICorrectionDataSourceRadioRoverSettingsProxy_getBaseStationIndex(swigCPtr);
    
    if (NativeGnss.PendingException.HasPendingException) 
        throw NativeGnss.PendingException.TakePendingException();
    
    return returnValue;
  }

  public virtual void setBaseStationIndex(short baseStationIndex) 
  {
    
    // Any error the native setter records is thrown by the check below only after the call
    // returns.
    NativeGnss.ICorrectionDataSourceRadioRoverSettingsProxy_setBaseStationIndex(swigCPtr, baseStationIndex);
    
    if (NativeGnss.PendingException.HasPendingException) 
        throw NativeGnss.PendingException.TakePendingException();
    
  }
}

}
