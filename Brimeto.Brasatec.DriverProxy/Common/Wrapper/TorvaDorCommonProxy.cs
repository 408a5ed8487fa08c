/*
 * Wraps native point and listener objects in managed classes that each hold a native address in a
 * HandleRef, plus a flag saying whether the wrapper owns that memory and must delete it. Every
 * native call goes through TorvaDorCommonPINVOKE, and after each call a pending native-side
 * exception is rethrown in managed code. The 3D point class builds on the 2D one: it keeps its own
 * pointer while the base keeps an upcast one, and its Dispose releases its own pointer before
 * chaining to the base. The listener class also registers itself in a static registry of weak
 * handles so native code can call back into a managed override.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

public class I2DPointProxy : IDisposable {
  /// <summary>
  /// Native object address, zeroed on disposal; the HandleRef keeps this wrapper reachable while
  /// the address is in use during an interop call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// True only when this wrapper must delete the native object; it is cleared before deletion so
  /// that a later Dispose, from the finalizer or a subclass chain, deletes nothing.
  /// </summary>
  protected bool swigCMemOwn;

  public I2DPointProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(I2DPointProxy obj) {
    // A null wrapper maps to a zero pointer, so the static getters accept null and pass zero to
    // the native side.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Calls Dispose if the caller never did; Dispose suppresses finalization, so this does not run
  /// after an explicit Dispose.
  /// </summary>
  ~I2DPointProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    // Locks on the instance so the finalizer and an explicit call cannot both reach the delete.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_I2DPointProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    I2DPointProxy other = obj as I2DPointProxy;
    if (other == null) return false;
    // Identity is the native address, so two wrappers around the same native object are equal, and
    // disposed wrappers compare equal because their handles are zero.
    return other.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    // Truncates the 64-bit address to 32 bits, which still gives equal wrappers equal hashes.
    return (int)swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Static so a null point can be passed; the returned pointer is wrapped without ownership, so
  /// disposing the result frees nothing, and a zero pointer yields null. The pending-exception
  /// check runs after wrapping, so a native error throws instead of returning.
  /// </summary>
  public static Cartesian2DPointProxy getCartesian2DPoint(I2DPointProxy i2dPoint) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.I2DPointProxy_getCartesian2DPoint(I2DPointProxy.getCPtr(i2dPoint));
    Cartesian2DPointProxy ret = (cPtr == IntPtr.Zero) ? null : new Cartesian2DPointProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same pattern as getCartesian2DPoint: a non-owning wrapper, or null for a zero pointer.
  /// </summary>
  public static ILuminanceProxy getLuminance(I2DPointProxy i2dPoint) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.I2DPointProxy_getLuminance(I2DPointProxy.getCPtr(i2dPoint));
    ILuminanceProxy ret = (cPtr == IntPtr.Zero) ? null : new ILuminanceProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IColorProxy getColor(I2DPointProxy i2dPoint) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.I2DPointProxy_getColor(I2DPointProxy.getCPtr(i2dPoint));
    IColorProxy ret = (cPtr == IntPtr.Zero) ? null : new IColorProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Allocates a new native object and takes ownership, so Dispose or the finalizer deletes it.
  /// </summary>
  public I2DPointProxy() : this(TorvaDorCommonPINVOKE.new_I2DPointProxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

public class I3DPointProxy : I2DPointProxy {
  /// <summary>
  /// Hides the base field: this holds the derived-type pointer, while the base holds the upcast
  /// pointer to the same object.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast address and the same ownership flag, so an owned wrapper has both
  /// handles non-zero and swigCMemOwn true.
  /// </summary>
  public I3DPointProxy(IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.I3DPointProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(I3DPointProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~I3DPointProxy() {
    Dispose();
  }

  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Deletes through the derived pointer and clears swigCMemOwn first, so base.Dispose then
        // sees false, skips its own delete and only zeros the base pointer; the native object is
        // deleted once.
        if(swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_I3DPointProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    I3DPointProxy other = obj as I3DPointProxy;
    if (other == null) return false;
    return other.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public static Cartesian3DPointProxy getCartesian3DPoint(I3DPointProxy i3dPoint) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.I3DPointProxy_getCartesian3DPoint(I3DPointProxy.getCPtr(i3dPoint));
    Cartesian3DPointProxy ret = (cPtr == IntPtr.Zero) ? null : new Cartesian3DPointProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static Spherical3DPointProxy getSpherical3DPoint(I3DPointProxy i3dPoint) {
    IntPtr cPtr = TorvaDorCommonPINVOKE.I3DPointProxy_getSpherical3DPoint(I3DPointProxy.getCPtr(i3dPoint));
    Spherical3DPointProxy ret = (cPtr == IntPtr.Zero) ? null : new Spherical3DPointProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Creates and owns a new native 3D point, and the base receives its upcast address.
  /// </summary>
  public I3DPointProxy() : this(TorvaDorCommonPINVOKE.new_I3DPointProxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

}

public class IActiveCalibrationChangedListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak handle stored in the registry, so registration alone does not keep the listener alive.
  /// </summary>
  private GCHandle swigGCHandle;

  public IActiveCalibrationChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(IActiveCalibrationChangedListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IActiveCalibrationChangedListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if(swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IActiveCalibrationChangedListenerProxy(swigCPtr);
          // Runs before the pointer is cleared below, because the registry is keyed by this
          // address; once it is cleared, Remove would look up zero and miss the entry. Only owning
          // listeners reach this.
          swigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    IActiveCalibrationChangedListenerProxy other = obj as IActiveCalibrationChangedListenerProxy;
    if (other == null) return false;
    return other.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public IActiveCalibrationChangedListenerProxy() : this(TorvaDorCommonPINVOKE.new_IActiveCalibrationChangedListenerProxy(), true) {
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    // Connects only after the native object exists and no exception is pending, since registration
    // keys on its address.
    swigDirectorConnect();
  }

  /// <summary>
  /// The default forwards to the native implementation; subclasses override it to receive events
  /// raised from native code.
  /// </summary>
  public virtual void activeCalibrationTypeChanged(CalibrationTypeEventProxy calibrationTypeEvent) {
    TorvaDorCommonPINVOKE.IActiveCalibrationChangedListenerProxy_activeCalibrationTypeChanged(swigCPtr, CalibrationTypeEventProxy.getCPtr(calibrationTypeEvent));
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  private void swigDirectorConnect() {
    // Allocated for every listener, but added to the registry only when a subclass overrides the
    // handler.
    swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    if (SwigDerivedClassHasMethod("activeCalibrationTypeChanged", swigMethodTypes0)) {
      lock (swigDirectorObjects) {
        swigDirectorObjects.Add(swigCPtr.Handle, swigGCHandle);
      }
    }
    // Gives native code this object's address together with the shared static callback.
    TorvaDorCommonPINVOKE.IActiveCalibrationChangedListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void swigDirectorDisconnect() {
    lock (swigDirectorObjects) {
      // Removing a missing key does nothing, so listeners that never registered pass through
      // safely.
      swigDirectorObjects.Remove(swigCPtr.Handle);
    }
  }

  /// <summary>
  /// Scans public and non-public instance methods of the runtime type for an exact name and
  /// parameter-type match. The method must also be declared on a subclass of this class.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo[] methodInfos = this.GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
    System.Reflection.MethodInfo methodInfo = null;
    foreach (System.Reflection.MethodInfo candidate in methodInfos) {
      if (candidate.Name != methodName) continue;
      System.Reflection.ParameterInfo[] parameters = candidate.GetParameters();
      if (parameters == null || parameters.Length != methodTypes.Length) continue;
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
    // A match declared only on this base class returns false, so the base forwarding method does
    // not count as an override.
    return (methodInfo != null) && methodInfo.DeclaringType.IsSubclassOf(typeof(IActiveCalibrationChangedListenerProxy));
  }

  /// <summary>
  /// Native callback entry point for the director. It looks up the managed listener by its native
  /// pointer and forwards the event as a non-owning CalibrationTypeEventProxy, so the event's
  /// native memory stays with the caller. Only the lookup runs under the registry lock, so the
  /// listener's handler may create or dispose listeners on any thread.
  /// </summary>
  private static void SwigDirectorActiveCalibrationTypeChanged(IntPtr objectRef, IntPtr calibrationTypeEvent) {
    GCHandle handle;
    lock (swigDirectorObjects) {
      handle = swigDirectorObjects[objectRef];
    }
    // Target is null once the weakly held listener has been collected, and the event is then
    // dropped.
    IActiveCalibrationChangedListenerProxy listener = (IActiveCalibrationChangedListenerProxy)handle.Target;
    if (listener != null) {
      listener.activeCalibrationTypeChanged(new CalibrationTypeEventProxy(calibrationTypeEvent, false));
    }
  }

  /// <summary>
  /// Held in a static field so the delegate passed to native code is not collected.
  /// </summary>
  private static IActiveCalibrationChangedListenerProxy.ActiveCalibrationChangedCallback swigDelegate0 = new IActiveCalibrationChangedListenerProxy.ActiveCalibrationChangedCallback(SwigDirectorActiveCalibrationTypeChanged);
  /// <summary>
  /// The exact parameter list an override must have for SwigDerivedClassHasMethod to match it.
  /// </summary>
  private static Type[] swigMethodTypes0 = new Type[] { typeof(CalibrationTypeEventProxy) };
  /// <summary>
  /// Maps native listener addresses to weak handles; every access locks on this dictionary.
  /// </summary>
  private static Dictionary<IntPtr, GCHandle> swigDirectorObjects = new Dictionary<IntPtr, GCHandle>();
  /// <summary>
  /// The signature native code invokes: the listener's address first, then the event's address.
  /// </summary>
  public delegate void ActiveCalibrationChangedCallback(IntPtr jarg1, IntPtr jarg2);
}

}
