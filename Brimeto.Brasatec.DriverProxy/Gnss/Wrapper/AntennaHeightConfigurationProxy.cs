/*
 * Wraps a native antenna height setting made of a double height and a measurement method. Its
 * getters and setters forward to NativeGnss and rethrow any pending native exception after each
 * call. The MeasurementMethodProxy enum crosses the boundary as an int in both directions.
 * Lifetime follows the same pattern as the other wrappers: the pointer lives in a HandleRef, and
 * Dispose or the finalizer deletes it only when the wrapper owns it.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
  using System;
  using System.Runtime.InteropServices;
  using App.ElectronicBubble;

  public class AntennaHeightConfigurationProxy : IDisposable
  {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal AntennaHeightConfigurationProxy (IntPtr cPtr, bool cMemoryOwn)
    {
      swigCMemOwn = cMemoryOwn;
      // HandleRef ties the pointer to this wrapper, so the wrapper stays reachable while a native
      // call is using the pointer.
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetCPtr(AntennaHeightConfigurationProxy obj)
    {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~AntennaHeightConfigurationProxy()
    {
      Dispose();
    }

    public virtual void Dispose()
    {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_AntennaHeightConfigurationProxy(swigCPtr);
        }
        // The handle is zeroed whether or not the object was owned, so a non-owning wrapper also
        // stops referring to the pointer.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
        GC.SuppressFinalize(this);
      }
    }

    public override bool Equals(System.Object obj)
    {
      bool equal = false;
      if (obj is AntennaHeightConfigurationProxy)
      {
        equal = (((AntennaHeightConfigurationProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
      }

      return equal;
    }

    public override int GetHashCode()
    {
      // Equal handles give equal hashes, which keeps this consistent with Equals; the 64-bit
      // address is narrowed to an int.
      return (int)this.swigCPtr.Handle.ToInt64();
    }

    public AntennaHeightConfigurationProxy(double antennaHeight, MeasurementMethodProxy measurementMethod) : this(NativeGnss.CSharp_new_AntennaHeightConfigurationProxy(antennaHeight, (int)measurementMethod), true) {
      if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    }


    public double getAntennaHeight() {
      double ret = NativeGnss.CSharp_AntennaHeightConfigurationProxy_getAntennaHeight(swigCPtr);
      if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
      return ret;
    }

    public void setAntennaHeight(double antennaHeight) {
      NativeGnss.CSharp_AntennaHeightConfigurationProxy_setAntennaHeight(swigCPtr, antennaHeight);
      if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    }

    public MeasurementMethodProxy getMeasurementMethod() {
      // The int from native code is cast straight to the enum, and C# allows values that match no
      // named member, so callers can receive such values.
      MeasurementMethodProxy ret = (MeasurementMethodProxy)NativeGnss.CSharp_AntennaHeightConfigurationProxy_getMeasurementMethod(swigCPtr);
      if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
      return ret;
    }

    public void setMeasurementMethod(MeasurementMethodProxy measurementMethod) {
      NativeGnss.CSharp_AntennaHeightConfigurationProxy_setMeasurementMethod(swigCPtr, (int)measurementMethod);
      if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    }

  }

}
