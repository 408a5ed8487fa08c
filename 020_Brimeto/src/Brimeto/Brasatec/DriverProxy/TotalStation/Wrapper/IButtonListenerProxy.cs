namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using AutolockCalibrationBridge;

//
// Callbacks from the C++ implementation of listener for button events
//
public partial class IButtonListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak handle, so the native side's registration alone does not keep this listener alive.
  /// </summary>
  private GCHandle gch;

  // static type list (used to detect overrides)
  private static Type[] onButtonDownCallbackTypes = {typeof(ButtonTypeProxy)};
  private static ButtonDownDelegate registeredonButtonDownCallback;
  /// <summary>
  /// Maps each native object pointer to its managed listener; only listeners whose class overrides
  /// the method are added.
  /// </summary>
  private static Dictionary<IntPtr, GCHandle> objectHandles_onButtonDownCallback;
  public delegate void ButtonDownDelegate(IntPtr objectHandle, int type);

  // static type list (used to detect overrides)
  private static Type[] onButtonLongPressedCallbackTypes = {typeof(ButtonTypeProxy)};
  private static ButtonLongPressDelegate registeredonButtonLongPressedCallback;
  private static Dictionary<IntPtr, GCHandle> objectHandles_onButtonLongPressedCallback;
  public delegate void ButtonLongPressDelegate(IntPtr objectHandle, int type);

  // static type list (used to detect overrides)
  private static Type[] onButtonUpCallbackTypes = {typeof(ButtonTypeProxy)};
  private static ButtonUpDelegate registeredonButtonUpCallback;
  private static Dictionary<IntPtr, GCHandle> objectHandles_onButtonUpCallback;
  public delegate void ButtonUpDelegate(IntPtr objectHandle, int type);


  /// <summary>
  /// The delegates are held in static fields so they stay reachable for as long as native code may
  /// call through them.
  /// </summary>
  static IButtonListenerProxy() {
    registeredonButtonDownCallback = new ButtonDownDelegate(SwigonButtonDownCallback);
    registeredonButtonLongPressedCallback = new ButtonLongPressDelegate(SwigonButtonLongPressedCallback);
    registeredonButtonUpCallback = new ButtonUpDelegate(SwigonButtonUpCallback);
    objectHandles_onButtonDownCallback = new Dictionary<IntPtr, GCHandle>();
    objectHandles_onButtonLongPressedCallback = new Dictionary<IntPtr, GCHandle>();
    objectHandles_onButtonUpCallback = new Dictionary<IntPtr, GCHandle>();
  }

  internal IButtonListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(IButtonListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IButtonListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IButtonListenerProxy(swigCPtr);
          // Only an owning wrapper unregisters, so a non-owning wrapper never removes another
          // wrapper's entries.
          SwigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IButtonListenerProxy) {
      IntPtr otherCPtr = ((IButtonListenerProxy)obj).swigCPtr.Handle;
      equal = (swigCPtr.Handle.ToInt64() == otherCPtr.ToInt64());
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void onButtonDown(ButtonTypeProxy type) {
    NativeMethods.IButtonListenerProxy_onButtonDown(swigCPtr, (int)type);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual void onButtonLongPressed(ButtonTypeProxy type) {
    NativeMethods.IButtonListenerProxy_onButtonLongPressed(swigCPtr, (int)type);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public virtual void onButtonUp(ButtonTypeProxy type) {
    NativeMethods.IButtonListenerProxy_onButtonUp(swigCPtr, (int)type);
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
  }

  public IButtonListenerProxy() : this(NativeMethods.new_IButtonListenerProxy(), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    // Registration runs only after the pending exception check, so a failed native construction
    // never registers a listener.
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
      gch = GCHandle.Alloc(this, GCHandleType.Weak);
      if (SwigDerivedClassHasMethod("onButtonDown", onButtonDownCallbackTypes))
      {
          lock (objectHandles_onButtonDownCallback)
          {
              // Add throws on a duplicate key, so one native pointer can back only one live
              // director listener.
              objectHandles_onButtonDownCallback.Add(swigCPtr.Handle, gch);
          }
      }
      if (SwigDerivedClassHasMethod("onButtonLongPressed", onButtonLongPressedCallbackTypes))
      {
          lock (objectHandles_onButtonLongPressedCallback)
          {
              objectHandles_onButtonLongPressedCallback.Add(swigCPtr.Handle, gch);
          }
      }
      if (SwigDerivedClassHasMethod("onButtonUp", onButtonUpCallbackTypes))
      {
          lock (objectHandles_onButtonUpCallback)
          {
              objectHandles_onButtonUpCallback.Add(swigCPtr.Handle, gch);
          }
      }
      // All three delegates are always passed; a base implementation that was not overridden has
      // no dictionary entry.
      NativeMethods.IButtonListenerProxy_director_connect(swigCPtr, registeredonButtonDownCallback, registeredonButtonLongPressedCallback, registeredonButtonUpCallback);
  }

  private void SwigDirectorDisconnect() {
      {
          lock (objectHandles_onButtonDownCallback)
          {
              objectHandles_onButtonDownCallback.Remove(swigCPtr.Handle);
          }
      }
      {
          lock (objectHandles_onButtonLongPressedCallback)
          {
              objectHandles_onButtonLongPressedCallback.Remove(swigCPtr.Handle);
          }
      }
      {
          lock (objectHandles_onButtonUpCallback)
          {
              objectHandles_onButtonUpCallback.Remove(swigCPtr.Handle);
          }
      }
  }

  private static void SwigonButtonDownCallback(IntPtr objectHandle, int type) {
    IButtonListenerProxy gchObj;
    lock (objectHandles_onButtonDownCallback)
    {
        // The indexer throws when the pointer is absent, and Target is null once the weak handle's
        // object is collected, so a callback after disconnect or collection fails here.
        gchObj = (IButtonListenerProxy)objectHandles_onButtonDownCallback[objectHandle].Target;
        // The handler runs inside the lock, so a handler that disposes this listener re-enters the
        // lock on the same thread, and other threads' events of this kind wait.
        gchObj.onButtonDown((ButtonTypeProxy)type);
    }
  }

  private static void SwigonButtonLongPressedCallback(IntPtr objectHandle, int type) {
    IButtonListenerProxy gchObj;
    lock (objectHandles_onButtonLongPressedCallback)
    {
        gchObj = (IButtonListenerProxy)objectHandles_onButtonLongPressedCallback[objectHandle].Target;
        gchObj.onButtonLongPressed((ButtonTypeProxy)type);
    }
  }

  private static void SwigonButtonUpCallback(IntPtr objectHandle, int type) {
    IButtonListenerProxy gchObj;
    lock (objectHandles_onButtonUpCallback)
    {
        gchObj = (IButtonListenerProxy)objectHandles_onButtonUpCallback[objectHandle].Target;
        gchObj.onButtonUp((ButtonTypeProxy)type);
    }
  }

}

}
