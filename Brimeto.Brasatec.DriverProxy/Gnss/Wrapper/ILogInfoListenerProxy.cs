namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using App.ElectronicBubble;

/// <summary>
/// This listener interface must be implemented by consumers so that they
/// can process Logfile information as it becomes available.
/// </summary>
public class ILogInfoListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private GCHandle swigDelegateLink;

  /// <summary>
  /// This constructor does not connect the director, so wrappers built here never receive native
  /// callbacks.
  /// </summary>
  internal ILogInfoListenerProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef GetCPtr(ILogInfoListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILogInfoListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.delete_ILogInfoListenerProxy(swigCPtr);
          // Only owning listeners were connected, so only they are removed from the callback
          // registry.
          SwigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality means wrapping the same native address. Two disposed wrappers compare equal because
  /// both handles are zero.
  /// </summary>
  public override bool Equals(object obj) {
      bool equal = false;
      if (obj is ILogInfoListenerProxy)
        equal = (swigCPtr.Handle.ToInt64() == ((ILogInfoListenerProxy)obj).swigCPtr.Handle.ToInt64());
      return equal;
  }

  /// <summary>
  /// On 64-bit, the address is truncated to int, so different pointers can share a hash code.
  /// </summary>
  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }


/// <summary>
/// This method is called whenever new Logfile information becomes available
/// </summary>
/// <param name="logInfoUpdate">The new Logfile information</param>
/// <returns>none</returns>
  public virtual void onLogInfoUpdate(LogInfoUpdateProxy logInfoUpdate) {
    NativeGnss.ILogInfoListenerProxy_onLogInfoUpdate(swigCPtr, LogInfoUpdateProxy.GetCPtr(logInfoUpdate));
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
  }


/// <summary>
/// This listener interface must be implemented by consumers so that they
/// can process Logfile information as it becomes available.
/// </summary>
  public ILogInfoListenerProxy() : this(NativeGnss.new_ILogInfoListenerProxy(), true) {
    if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    SwigDirectorConnect();
  }

  public delegate void UpdateCallbackDelegate(IntPtr jarg1, IntPtr jarg2);

  private void SwigDirectorConnect() {
    // A weak handle keeps the registry from holding the listener alive. Target becomes null once
    // the listener is collected.
    GCHandle swigDelegateLink = GCHandle.Alloc(this, GCHandleType.Weak);
    this.swigDelegateLink = swigDelegateLink;
    // The listener is registered only when the type's onLogInfoUpdate(LogInfoUpdateProxy) matches
    // by name and exact parameter types.
    if (SwigDerivedClassHasMethod("onLogInfoUpdate", swigMethodTypes0))
      lock (Director)
        Director.Add(swigCPtr.Handle, this.swigDelegateLink);
    // The native side is always given the shared static callback, whether or not registration
    // happened.
    NativeGnss.ILogInfoListenerProxy_director_connect(swigCPtr, swigDelegate0_dlg);
  }

  private void SwigDirectorDisconnect() {
    lock (Director)
      Director.Remove(swigCPtr.Handle);
  }

  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Non-public methods are searched too, so a matching signature is found whatever its access
    // level.
    System.Reflection.MethodInfo[] methods = GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic);
    System.Reflection.MethodInfo methodInfo = null;
    foreach (System.Reflection.MethodInfo method in methods) {
      if (method.Name != methodName)
        continue;
      System.Reflection.ParameterInfo[] parameters = method.GetParameters();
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
        methodInfo = method;
        break;
      }
    }
    // The matching method must be declared on a subclass.
    return methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(ILogInfoListenerProxy));
  }

  /// <summary>
  /// A static field keeps the delegate alive, so the function pointer held by native code stays
  /// valid.
  /// </summary>
  static private UpdateCallbackDelegate swigDelegate0_dlg = new UpdateCallbackDelegate(updateLogInfo);
  static private Type[] swigMethodTypes0 = new Type[]{typeof(LogInfoUpdateProxy)};
  static private Dictionary<IntPtr, GCHandle> Director = new Dictionary<IntPtr, GCHandle>();

  /// <summary>
  /// Native code calls this with the listener's native address, which is used to find the managed
  /// wrapper; an address that is not registered is ignored. The update is wrapped without
  /// ownership, so native code still frees it. The handler runs outside the lock.
  /// </summary>
  static private void updateLogInfo(IntPtr nativeObject, IntPtr jarg1) {
    GCHandle swigDelegateLink;
    lock (Director) {
      if (!Director.TryGetValue(nativeObject, out swigDelegateLink))
        return;
    }
    ILogInfoListenerProxy obj = (ILogInfoListenerProxy)swigDelegateLink.Target;
    if (obj != null)
      obj.onLogInfoUpdate(new LogInfoUpdateProxy(jarg1, false));
  }

}

}
