/*
 * Lets managed subclasses receive reference station updates raised by native code. The public
 * constructor creates the native listener and registers a weak handle to this object under its
 * native pointer, but only when a subclass overrides the update method. It then connects one
 * shared static callback. Native calls land in that callback, which finds the managed listener by
 * pointer and forwards the update. Disposal deletes the owned native object and drops the
 * registration.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using App.ElectronicBubble;


public class IReferenceStationListenerProxy : IDisposable {
  internal IReferenceStationListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    handleRef = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetReferenceStationHandle(IReferenceStationListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.handleRef;
  }

  public delegate void SwigDelegateIReferenceStationListenerProxy_0(IntPtr listenerPtr, IntPtr updatePtr);
  /// <summary>
  /// Held in a static field so the delegate passed to native code stays reachable for the life of
  /// the process.
  /// </summary>
  private static SwigDelegateIReferenceStationListenerProxy_0 SwigDirectoronRefereceStationUpdate = new SwigDelegateIReferenceStationListenerProxy_0(SwigDirectorcallback_onRefereceStationUpdate);
  private static Type[] SwigMethodTypesonRefereceStationUpdate = new Type[] {typeof(ReferenceStationUpdateProxy)};
  /// <summary>
  /// Maps native listener pointers to weak handles of their managed wrappers; every access locks
  /// the dictionary itself.
  /// </summary>
  private static Dictionary<IntPtr, GCHandle> swigDelegatesIReferenceStationListenerProxy = new Dictionary<IntPtr, GCHandle>();
  
  #region SWIG director area

  private void SwiggcDispose() {
    lock (swigDelegatesIReferenceStationListenerProxy) {
      swigDelegatesIReferenceStationListenerProxy.Remove(this.handleRef.Handle);
    }
  }
  
  /// <summary>
  /// Finds a method by name whose parameter types match exactly. It returns true only if that
  /// method is declared by a subclass, so the base implementation never counts as an override.
  /// </summary>
  private bool swigCheckReverseOverridenMethod(string name, Type[] methodTypes) { 
    System.Reflection.MethodInfo[] methods = this.GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    System.Reflection.MethodInfo methodInfo = null;
    for(int i = 0; i < methods.Length; i++)
      if(methods[i].Name == name) {
        System.Reflection.ParameterInfo[] param;
        if(methods[i] != null && (param = methods[i].GetParameters()) != null && param.Length == methodTypes.Length) {
          bool match = true;
          for (int j = 0; j < param.Length; j++) {
            if(!param[j].ParameterType.Equals(methodTypes[j])) {
              match = false;
              break;
            }
          }
          if (match) {
            methodInfo = methods[i];
            break;
          }
        }
      }
    if (methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IReferenceStationListenerProxy))) 
      return true;
    else
	  return false;
  }
  
  /// <summary>
  /// Ignores a listener that was never registered or was already removed. The handler runs outside
  /// the lock.
  /// </summary>
  private static void SwigDirectorcallback_onRefereceStationUpdate(IntPtr listenerPtr, IntPtr updatePtr) {
    GCHandle listenerHandle;
    lock (swigDelegatesIReferenceStationListenerProxy) {
      if (!swigDelegatesIReferenceStationListenerProxy.TryGetValue(listenerPtr, out listenerHandle))
        return;
    }
    // The handle is weak, so Target is null once the listener has been collected, and the update
    // is then dropped. The update wrapper does not own its native object.
    IReferenceStationListenerProxy listener = (IReferenceStationListenerProxy)listenerHandle.Target;
    if (listener != null)
      listener.onRefereceStationUpdate(new ReferenceStationUpdateProxy(updatePtr, false));
  }

  /// <summary>
  /// Native dispatch reaches this only for subclasses that override it; this base version calls the
  /// native implementation instead.
  /// </summary>
  public virtual void onRefereceStationUpdate(ReferenceStationUpdateProxy referenceStationUpdate) {
    NativeGnss.CSharp_IReferenceStationListenerProxy_onRefereceStationUpdate(handleRef, ReferenceStationUpdateProxy.GetHandleRef(referenceStationUpdate));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }

  #endregion

  public IReferenceStationListenerProxy() : this(NativeGnss.CSharp_new_IReferenceStationListenerProxy(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    SwiggcInit();
  }

  private void SwiggcInit() {
    // A weak handle keeps the registration from holding this object alive, so the finalizer can
    // still run.
    GCHandle gchandle = GCHandle.Alloc(this, GCHandleType.Weak);
    swigGCHandle = gchandle;
    bool methodOverriden = this.swigCheckReverseOverridenMethod("onRefereceStationUpdate", SwigMethodTypesonRefereceStationUpdate);
    if (methodOverriden) {
      lock (swigDelegatesIReferenceStationListenerProxy) {
        // Dictionary.Add throws if the same native pointer is already registered.
        swigDelegatesIReferenceStationListenerProxy.Add(this.handleRef.Handle, swigGCHandle);
      }
    }
    NativeGnss.CSharp_IReferenceStationListenerProxy_director_connect(this.handleRef, SwigDirectoronRefereceStationUpdate);
  }


  
  ~IReferenceStationListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(handleRef.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_IReferenceStationListenerProxy(handleRef);
          // Once the registration is removed, later native callbacks for this pointer return early
          // instead of reaching a disposed object.
          SwiggcDispose();
        }
        handleRef = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IReferenceStationListenerProxy)
      equal = (this.handleRef.Handle == ((IReferenceStationListenerProxy)obj).handleRef.Handle);
    return equal;
  }

  public override int GetHashCode() {
    return (int)handleRef.Handle.ToInt64();
  }

  private HandleRef handleRef;
  protected bool swigCMemOwn;
  private GCHandle swigGCHandle;
}

}
