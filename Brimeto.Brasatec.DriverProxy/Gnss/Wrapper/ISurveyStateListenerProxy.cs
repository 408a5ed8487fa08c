/*
 * Wraps a native survey-state listener so that managed subclasses can receive its state-change
 * notifications. The public constructor creates and owns the native object, then connectDirector
 * hands native code one static callback. If the runtime type overrides onSurveyStateChanged,
 * connectDirector also records a weak handle to the instance, keyed by its native address, in a
 * dictionary shared by all instances. Native code reaches the override through that callback and
 * that dictionary. Dispose deletes the owned native object and removes the entry. Equality and
 * hashing go by the native address.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;

public class ISurveyStateListenerProxy : IDisposable {
  /// <summary>
  /// Native address of the listener; Dispose replaces it with a zero handle, which turns any later
  /// Dispose into a no-op.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when this wrapper created the native object and must delete it; cleared before the delete
  /// so the delete runs once.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak handle set by connectDirector; it lets the callback find this instance without keeping it
  /// alive.
  /// </summary>
  private GCHandle swigGCHandle;
  internal ISurveyStateListenerProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef GetHandle(ISurveyStateListenerProxy obj) {
    // A null wrapper maps to a zero handle instead of throwing.
    if ((obj == null)) return new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
    return obj.swigCPtr;
  }

  ~ ISurveyStateListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          global::App.ElectronicBubble.NativeGnss.CSharp_delete_ISurveyStateListenerProxy(swigCPtr);
          // Runs before the handle is reset, because the removal is keyed by swigCPtr.Handle.
          disconnectDirector();
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(System.Object obj) {
    if (((object)obj) != null) {
    } else {
      return false;
    }
    if (!(obj is ISurveyStateListenerProxy)) return false;
    // Two wrappers around the same native listener compare equal.
    return (((ISurveyStateListenerProxy)obj).swigCPtr.Handle) == swigCPtr.Handle;
  }

  public override int GetHashCode() {
    // Casting the 64-bit address to int keeps its low 32 bits in an unchecked context, e.g.
    // 0x1_0000_0010 gives 16; equal wrappers share an address, so they share a hash.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void onSurveyStateChanged(SurveyStateUpdateProxy surveyStateUpdate) {
    global::App.ElectronicBubble.NativeGnss.CSharp_ISurveyStateListenerProxy_onSurveyStateChanged(swigCPtr, SurveyStateUpdateProxy.GetHandleRef(surveyStateUpdate));
    // A native error is held in PendingException during the call and rethrown here as a managed
    // exception.
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
  }

  public ISurveyStateListenerProxy() : this(global::App.ElectronicBubble.NativeGnss.CSharp_new_ISurveyStateListenerProxy(), true) {
    if (global::App.ElectronicBubble.NativeGnss.PendingException.HasPendingException) throw global::App.ElectronicBubble.NativeGnss.PendingException.TakePendingException();
    // Runs only after the native object exists, since registration and connection both use its
    // address.
    connectDirector();
  }
  public delegate void SurveyStateCallback(global::System.IntPtr listenerPtr, global::System.IntPtr surveyStateUpdatePtr);
  /// <summary>
  /// Held in a static field so the delegate given to native code stays reachable and is not
  /// collected.
  /// </summary>
  private static SurveyStateCallback surveyStateCallback = new SurveyStateCallback(onSurveyStateChangedCallback);
  static private global::System.Type[] surveyStateMethodTypes = new global::System.Type[] { typeof(SurveyStateUpdateProxy) };
  /// <summary>
  /// Shared by every instance and by the static callback, so each access takes a lock on it.
  /// </summary>
  static private global::System.Collections.Generic.Dictionary<global::System.IntPtr, global::System.Runtime.InteropServices.GCHandle> listenerHandles = new global::System.Collections.Generic.Dictionary<global::System.IntPtr, global::System.Runtime.InteropServices.GCHandle>();
  private void connectDirector() {
    swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // Only an instance whose type overrides onSurveyStateChanged(SurveyStateUpdateProxy) is
    // entered in listenerHandles; the native side is connected either way.
    if(checkCallBack ("onSurveyStateChanged", surveyStateMethodTypes)) {
      lock(listenerHandles) {
        // Dictionary.Add throws if this native address is already registered.
        listenerHandles.Add(swigCPtr.Handle, swigGCHandle);
      }
    }
    global::App.ElectronicBubble.NativeGnss.CSharp_ISurveyStateListenerProxy_director_connect(swigCPtr, surveyStateCallback);
  }

  private void disconnectDirector() {
    lock(listenerHandles) {
      listenerHandles.Remove(swigCPtr.Handle);
    }
  }

  /// <summary>
  /// Matches by exact name, parameter count and parameter types in order, then requires the
  /// declaring type to be a subclass.
  /// </summary>
  private bool checkCallBack(string methodName, global::System.Type[] methodTypes) {
    global::System.Reflection.MethodInfo[] methods = GetType().GetMethods(global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic);
    global::System.Reflection.MethodInfo methodInfo = null;
    for (int methodIndex = 0; (methodIndex < methods.Length); ++methodIndex) {
      if ((methods[methodIndex].Name != methodName)) continue;
      global::System.Reflection.ParameterInfo[] parameters = methods[methodIndex].GetParameters();
      if ((parameters == null || parameters.Length != methodTypes.Length)) continue;
      bool typesMatch = true;
      for (int parameterIndex = 0; ((parameterIndex < parameters.Length) && typesMatch); parameterIndex++) {
        if ((parameters[parameterIndex].ParameterType != methodTypes[parameterIndex]))
          typesMatch = false;
      }
      if ((!typesMatch)) continue;
      methodInfo = methods[methodIndex];
      break;
    }
    // For an instance of the base class the match is its own method, whose declaring type is not a
    // subclass, so the result is false. A subclass that overrides onSurveyStateChanged yields that
    // subclass as the declaring type, so the result is true.
    return (methodInfo != null) && methodInfo.DeclaringType.IsSubclassOf(typeof(ISurveyStateListenerProxy));
  }

  /// <summary>
  /// Native code calls this static entry with the native listener pointer, which selects the
  /// managed instance registered for it in listenerHandles; an unregistered pointer or a collected
  /// instance is ignored, and the handler runs outside the lock. The update wrapper is created with
  /// cMemoryOwn false, so disposing it never deletes the native update.
  /// </summary>
  private static void onSurveyStateChangedCallback(global::System.IntPtr listenerPtr, global::System.IntPtr surveyStateUpdatePtr) {
    global::System.Runtime.InteropServices.GCHandle listenerHandle;
    lock(listenerHandles) {
      if (!listenerHandles.TryGetValue(listenerPtr, out listenerHandle)) return;
    }
    ISurveyStateListenerProxy listener = listenerHandle.Target as ISurveyStateListenerProxy;
    if (listener != null) listener.onSurveyStateChanged(new SurveyStateUpdateProxy(surveyStateUpdatePtr, false));
  }

}

}
