/*
 * Wraps a native panorama image listener so that managed subclasses can receive its callbacks. The
 * default constructor creates and owns the native object. It then stores a weak handle to this
 * instance in a static table keyed by the native pointer, but only if the runtime type overrides
 * onPanoramaUpdate, and passes one shared static delegate to native code. That delegate's method
 * looks the pointer up in the table and calls the managed override. Dispose deletes an owned
 * native object and removes its table entry.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
/// <summary>
/// <para>Interface for classes expecting to receive panorama images, after they are merged.</para>
/// </summary>
public class IPanoramaImageListenerProxy : global::System.IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Cleared before deletion, so a second Dispose or the finalizer cannot delete the native object
  /// twice.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak, so the table entry does not keep this listener from being collected.
  /// </summary>
  private GCHandle swigTarget;


/// <summary>
/// <para>*Swig Director construct/destruct should never be used directly by client.*</para>
/// </summary>
public IPanoramaImageListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }


  public static HandleRef getCPtr(IPanoramaImageListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IPanoramaImageListenerProxy() {
    Dispose();
  }

  /// <summary>
  /// Disconnect must run before the pointer is zeroed, since it removes the table entry by the
  /// current handle value. A non-owning wrapper only forgets its pointer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::ImagingProperties.NativeMethods.delete_IPanoramaImageListenerProxy(swigCPtr);
          SwigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Compares native addresses, so any two disposed wrappers are equal because both hold zero.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IPanoramaImageListenerProxy)
      equal = (((IPanoramaImageListenerProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
    return equal;
  }
  
  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public IPanoramaImageListenerProxy() : this(global::ImagingProperties.NativeMethods.new_IPanoramaImageListenerProxy(), true) {
    // Checked before connecting, so a failed native construction is never registered.
    if (global::ImagingProperties.NativeMethods.ErrorState.Pending) throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
    SwigDirectorConnect();
  }

  public virtual void onPanoramaUpdate(PanoramaUpdateEventProxy panoramaUpdate) {
    global::ImagingProperties.NativeMethods.IPanoramaImageListenerProxy_onPanoramaUpdate(swigCPtr, PanoramaUpdateEventProxy.getCPtr(panoramaUpdate));
    if (global::ImagingProperties.NativeMethods.ErrorState.Pending) throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
  }

  public delegate void SwigDelegateIPanoramaImageListenerProxy_0(IntPtr jarg1, IntPtr jarg2);

  private void SwigDirectorConnect() {
    swigTarget = GCHandle.Alloc(this, GCHandleType.Weak);
    // For example, a subclass declaring onPanoramaUpdate(PanoramaUpdateEventProxy) is registered,
    // but a plain instance of this class is not, so the dispatcher drops its callbacks. Add throws
    // if the pointer is already present.
    if(SwigDerivedClassHasMethod("onPanoramaUpdate", swigMethodTypes0))
{
  lock(swigDirectorDict) {
    swigDirectorDict.Add(swigCPtr.Handle, swigTarget);
  }
}
    global::ImagingProperties.NativeMethods.IPanoramaImageListenerProxy_director_connect(swigCPtr, swigDelegate0);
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
        // The types must match exactly, so an overload taking a base type of the event does not
        // count.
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
    // Requires the match to be declared in a subclass of this class.
    bool hasDerivedMethod = methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IPanoramaImageListenerProxy));
    return hasDerivedMethod;
  }

  private static void SwigDirectoronPanoramaUpdate(IntPtr cPtr, IntPtr panoramaUpdate) {
    GCHandle gch;
    lock(swigDirectorDict) {
      // Ignored if no entry exists for this native pointer, for example after Dispose removed it,
      // or if the listener was collected. Only the lookup runs under the lock.
      if (!swigDirectorDict.TryGetValue(cPtr, out gch)) return;
    }
    IPanoramaImageListenerProxy target = (IPanoramaImageListenerProxy)gch.Target;
    // Null once the weak target has been collected.
    if (target != null)
      target.onPanoramaUpdate(new PanoramaUpdateEventProxy(panoramaUpdate, false));
  }

  /// <summary>
  /// Held in a static field so the delegate passed to native code is never collected.
  /// </summary>
  private static SwigDelegateIPanoramaImageListenerProxy_0 swigDelegate0 = new SwigDelegateIPanoramaImageListenerProxy_0(SwigDirectoronPanoramaUpdate);
  private static Type[] swigMethodTypes0 = new Type[] { typeof(PanoramaUpdateEventProxy) };
  private static Dictionary<IntPtr, GCHandle> swigDirectorDict = new Dictionary<IntPtr, GCHandle>();

}

}
