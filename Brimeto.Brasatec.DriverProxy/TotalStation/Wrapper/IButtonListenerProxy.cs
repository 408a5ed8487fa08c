/*
 * Lets managed subclasses receive button events from native code. The public constructor builds a
 * native listener, then SwigDirectorConnect stores a weak handle to the instance, keyed by native
 * pointer, in each static map whose method SwigDerivedClassHasMethod reports, and passes three
 * static callback delegates to native code. When native code fires an event, the matching static
 * callback looks up the pointer, resolves the weak handle and calls the virtual method. Dispose
 * deletes the native listener and removes the map entries.
 */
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
  /// One weak handle is shared by all three maps; it does not keep the listener alive, so events
  /// for a collected listener are dropped by the callbacks.
  /// </summary>
  private GCHandle gch;

  // static type list (used to detect overrides)
  private static Type[] onButtonDownCallbackTypes = {typeof(ButtonTypeProxy)};
  /// <summary>
  /// Static, so the delegate handed to native code stays reachable; one delegate serves every
  /// instance, which is why the callbacks take the native pointer to find their target.
  /// </summary>
  private static ButtonDownDelegate registeredonButtonDownCallback;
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


  static IButtonListenerProxy() {
    registeredonButtonDownCallback = new ButtonDownDelegate(SwigonButtonDownCallback);
    registeredonButtonLongPressedCallback = new ButtonLongPressDelegate(SwigonButtonLongPressedCallback);
    registeredonButtonUpCallback = new ButtonUpDelegate(SwigonButtonUpCallback);
    objectHandles_onButtonDownCallback = new Dictionary<IntPtr, GCHandle>();
    objectHandles_onButtonLongPressedCallback = new Dictionary<IntPtr, GCHandle>();
    objectHandles_onButtonUpCallback = new Dictionary<IntPtr, GCHandle>();
  }

  /// <summary>
  /// Wraps an existing native pointer without connecting the director, so this instance is in no
  /// map and native events reach no managed override through it.
  /// </summary>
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
          // Runs after the native delete but before swigCPtr is reset, because the map entries are
          // keyed by the pointer value still held here; when this wrapper does not own the native
          // object, no removal happens.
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

  /// <summary>
  /// The base version calls the native implementation; an override replaces it, and native events
  /// reach that override only through the registered callback.
  /// </summary>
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

  /// <summary>
  /// The new native object is owned by this wrapper; a pending exception from construction is
  /// thrown before connecting, so no map entries are added for a failed object.
  /// </summary>
  public IButtonListenerProxy() : this(NativeMethods.new_IButtonListenerProxy(), true) {
    if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
      gch = GCHandle.Alloc(this, GCHandleType.Weak);
      // Dictionary.Add throws if this native pointer is already a key, so connecting two wrappers
      // for the same address fails here.
      if (SwigDerivedClassHasMethod("onButtonDown", onButtonDownCallbackTypes))
      {
          lock (objectHandles_onButtonDownCallback)
          {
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
      // All three delegates are passed even for methods that are not overridden; the callback for
      // such a method finds no map entry and returns.
      NativeMethods.IButtonListenerProxy_director_connect(swigCPtr, registeredonButtonDownCallback, registeredonButtonLongPressedCallback, registeredonButtonUpCallback);
  }

  /// <summary>
  /// Remove returns false for an absent key, so pointers never registered for a given event pass
  /// through without error.
  /// </summary>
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

  /// <summary>
  /// Example: native code calls with the pointer of a listener that overrides onButtonDown and type
  /// 2; the entry is found, its target is alive, and onButtonDown receives (ButtonTypeProxy)2. The
  /// cast does not check that the number is a defined member.
  /// </summary>
  private static void SwigonButtonDownCallback(IntPtr objectHandle, int type) {
    IButtonListenerProxy gchObj;
    GCHandle handle;
    lock (objectHandles_onButtonDownCallback)
    {
        // A pointer that is absent, or whose weak handle's object is collected, has no listener
        // to call, so the event is ignored.
        if (!objectHandles_onButtonDownCallback.TryGetValue(objectHandle, out handle)) return;
    }
    gchObj = (IButtonListenerProxy)handle.Target;
    if (gchObj == null) return;
    // The handler runs outside the lock, so a handler that creates or disposes listeners, or waits
    // on a thread that does, does not block on it.
    gchObj.onButtonDown((ButtonTypeProxy)type);
  }

  /// <summary>
  /// Same lookup and weak-handle check as the button-down callback, against the long-press map.
  /// </summary>
  private static void SwigonButtonLongPressedCallback(IntPtr objectHandle, int type) {
    IButtonListenerProxy gchObj;
    GCHandle handle;
    lock (objectHandles_onButtonLongPressedCallback)
    {
        if (!objectHandles_onButtonLongPressedCallback.TryGetValue(objectHandle, out handle)) return;
    }
    gchObj = (IButtonListenerProxy)handle.Target;
    if (gchObj == null) return;
    gchObj.onButtonLongPressed((ButtonTypeProxy)type);
  }

  private static void SwigonButtonUpCallback(IntPtr objectHandle, int type) {
    IButtonListenerProxy gchObj;
    GCHandle handle;
    lock (objectHandles_onButtonUpCallback)
    {
        if (!objectHandles_onButtonUpCallback.TryGetValue(objectHandle, out handle)) return;
    }
    gchObj = (IButtonListenerProxy)handle.Target;
    if (gchObj == null) return;
    gchObj.onButtonUp((ButtonTypeProxy)type);
  }

}

}
