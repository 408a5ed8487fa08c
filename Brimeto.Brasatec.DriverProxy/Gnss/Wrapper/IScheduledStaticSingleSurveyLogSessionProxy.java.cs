/*
 * Holds a native scheduled static single-survey log session. The native pointer is upcast for the
 * IStaticSingleSurveyLogSessionProxy base, and this class keeps its own handle. Dispose releases
 * the native object and then hands off to the base's own cleanup.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using App.ElectronicBubble;

public class IScheduledStaticSingleSurveyLogSessionProxy : IStaticSingleSurveyLogSessionProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base gets the pointer converted to its own type. This class keeps the original pointer for
  /// its native delete and for equality.
  /// </summary>
  internal IScheduledStaticSingleSurveyLogSessionProxy(IntPtr cPtr, bool cMemoryOwn) : base(NativeGnss.CSharp_IScheduledStaticSingleSurveyLogSessionProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetHandleRef(IScheduledStaticSingleSurveyLogSessionProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IScheduledStaticSingleSurveyLogSessionProxy() {    
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // Runs only when this wrapper owns the object. The flag is cleared first so a later
          // Dispose from the finalizer cannot delete it twice.
          NativeGnss.CSharp_delete_IScheduledStaticSingleSurveyLogSessionProxy(swigCPtr);
        }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }
  
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IScheduledStaticSingleSurveyLogSessionProxy)
      equal = (swigCPtr.Handle == ((IScheduledStaticSingleSurveyLogSessionProxy)obj).swigCPtr.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

}

}
