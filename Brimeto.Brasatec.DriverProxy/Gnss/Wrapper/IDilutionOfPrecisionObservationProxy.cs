/*
 * Exposes a native observation's horizontal, vertical and position dilution-of-precision values
 * through a wrapper derived from the GNSS observation wrapper. The constructor gives the base an
 * upcast form of the native pointer and keeps the original pointer itself, so each level holds and
 * may delete its own pointer. Each getter calls native code, then rethrows any exception that
 * native code left pending.
 */
using App.ElectronicBubble;

namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
            
public class IDilutionOfPrecisionObservationProxy : IGNSSObservationProxy {
  private System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// Kept separate from the base flag, so the derived and base deletions are tracked independently.
  /// </summary>
  private bool swigCMemOwnDerived;

  /// <summary>
  /// Both levels receive the same ownership flag.
  /// </summary>
  internal IDilutionOfPrecisionObservationProxy(System.IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_IDilutionOfPrecisionObservationProxy_SWIGSmartPtrUpcast(cPtr), cMemoryOwn) {
    swigCMemOwnDerived = cMemoryOwn;
    swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static System.Runtime.InteropServices.HandleRef GetHandle(IDilutionOfPrecisionObservationProxy obj) {
    return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IDilutionOfPrecisionObservationProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != System.IntPtr.Zero) {
        if (swigCMemOwnDerived) {
          swigCMemOwnDerived = false;
          NativeGnss.CSharp_delete_IDilutionOfPrecisionObservationProxy(swigCPtr);
        }
        swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
      }
      System.GC.SuppressFinalize(this);
      // Base cleanup runs after the derived pointer has been released, still inside the lock.
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    IDilutionOfPrecisionObservationProxy idi = obj as IDilutionOfPrecisionObservationProxy;
    if (idi == null)
      return false;
    return swigCPtr.Handle == idi.swigCPtr.Handle;
  }

	public override int GetHashCode() {
	  return (int)swigCPtr.Handle.ToInt64();
	}

  public virtual double getHDOP() {
    // If an exception is pending, the returned value is discarded.
    double ret = NativeGnss.CSharp_IDilutionOfPrecisionObservationProxy_getHDOP(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getVDOP() {
    double ret = NativeGnss.CSharp_IDilutionOfPrecisionObservationProxy_getVDOP(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

  public virtual double getPDOP() {
    double ret = NativeGnss.CSharp_IDilutionOfPrecisionObservationProxy_getPDOP(swigCPtr);
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    return ret;
  }

}

}
