/*
 * Exposes a native panorama state listener to managed code and routes its state-change callbacks
 * into managed subclasses. The default constructor creates an owned native object. It then
 * registers a weak handle to this instance under its native pointer in a static table, but only
 * when the runtime type overrides onPanoramaStateChange, and passes a single static delegate to
 * native code. Incoming calls reach SwigDirectoronPanoramaStateChange, which finds the instance by
 * its pointer and invokes its override. Dispose clears ownership, deletes the native object and
 * removes the registration in one locked step.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
/// <summary>
/// <para>Interface for classes expecting to receive updates about panorama state.</para>
/// </summary>
public class IPanoramaStateListenerProxy : global::System.IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Ownership flag: only an owning wrapper deletes the native object and unregisters it.
  /// </summary>
  protected bool swigCMemOwn;
  private GCHandle swigTarget;


/// <summary>
/// <para>*Swig Director construct/destruct should never be used directly by client.*</para>
/// </summary>
public IPanoramaStateListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }


  /// <summary>
  /// A null listener becomes a zero handle, which is passed to native code as a null pointer.
  /// </summary>
  public static HandleRef getCPtr(IPanoramaStateListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPanoramaStateListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locks on this instance so that Dispose from user code and from the finalizer do not
    // interleave. Later calls see a zero handle and only suppress finalization.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::ImagingProperties.NativeMethods.delete_IPanoramaStateListenerProxy(swigCPtr);
          // Must run before swigCPtr is reset below, because it removes the entry by the current
          // handle.
          SwigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IPanoramaStateListenerProxy)
      equal = (((IPanoramaStateListenerProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }
  
  public override int GetHashCode() {
    // The 64-bit address is truncated to int, but equal handles still hash equally.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public IPanoramaStateListenerProxy() : this(global::ImagingProperties.NativeMethods.new_IPanoramaStateListenerProxy(), true) {
    if (global::ImagingProperties.NativeMethods.ErrorState.Pending) throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
    SwigDirectorConnect();
  }

  public virtual void onPanoramaStateChange(PanoramaStateUpdateEventProxy panoramaStateUpdate) {
    // The base method calls the native implementation and throws any error it left pending.
    global::ImagingProperties.NativeMethods.IPanoramaStateListenerProxy_onPanoramaStateChange(swigCPtr, PanoramaStateUpdateEventProxy.getCPtr(panoramaStateUpdate));
    if (global::ImagingProperties.NativeMethods.ErrorState.Pending) throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
  }

  public delegate void SwigDelegateIPanoramaStateListenerProxy_0(IntPtr jarg1, IntPtr jarg2);

  private void SwigDirectorConnect() {
    swigTarget = GCHandle.Alloc(this, GCHandleType.Weak);
    // Without an override the instance stays unregistered, but the delegate is still connected.
    if(SwigDerivedClassHasMethod("onPanoramaStateChange", swigMethodTypes0))
{
  lock(swigDirectorDict) {
    swigDirectorDict.Add(swigCPtr.Handle, swigTarget);
  }
}
    global::ImagingProperties.NativeMethods.IPanoramaStateListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void SwigDirectorDisconnect() {
    lock(swigDirectorDict) {
      swigDirectorDict.Remove(swigCPtr.Handle);
    }
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo[] methodInfos = this.GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    System.Reflection.MethodInfo methodInfo = null;
    foreach (System.Reflection.MethodInfo candidate in methodInfos) {
      if (candidate.Name != methodName)
        continue;
      System.Reflection.ParameterInfo[] parameters = candidate.GetParameters();
      if (parameters == null || parameters.Length != methodTypes.Length)
        continue;
      bool matches = true;
      for (int i = 0; i < parameters.Length; i++) {
        if (parameters[i].ParameterType != methodTypes[i]) {
          matches = false;
          break;
        }
      }
      if (matches) {
        methodInfo = candidate;
        break;
      }
    }
    // IsSubclassOf is false for the type itself, so a subclass that does not override the method
    // yields false: the method found is the base one, declared here.
    bool hasDerivedMethod = methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IPanoramaStateListenerProxy));
    return hasDerivedMethod;
  }

  private static void SwigDirectoronPanoramaStateChange(IntPtr cPtr, IntPtr panoramaStateUpdate) {
    GCHandle gch;
    lock(swigDirectorDict) {
      // Ignored if no entry exists for this native pointer, for example after Dispose removed it,
      // or if the listener was collected. Only the lookup runs under the lock.
      if (!swigDirectorDict.TryGetValue(cPtr, out gch)) return;
    }
    IPanoramaStateListenerProxy target = (IPanoramaStateListenerProxy)gch.Target;
    if (target != null)
      target.onPanoramaStateChange(new PanoramaStateUpdateEventProxy(panoramaStateUpdate, false));
  }

  private static SwigDelegateIPanoramaStateListenerProxy_0 swigDelegate0 = new SwigDelegateIPanoramaStateListenerProxy_0(SwigDirectoronPanoramaStateChange);
  private static Type[] swigMethodTypes0 = new Type[] { typeof(PanoramaStateUpdateEventProxy) };
  /// <summary>
  /// One table shared by all instances, keyed by native pointer and locked on itself for every read
  /// and write.
  /// </summary>
  private static Dictionary<IntPtr, GCHandle> swigDirectorDict = new Dictionary<IntPtr, GCHandle>();

}

}
