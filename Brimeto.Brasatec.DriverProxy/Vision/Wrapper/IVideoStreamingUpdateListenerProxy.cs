/*
 * Wraps a native listener object so that a managed subclass can receive video streaming update
 * callbacks from native code. The parameterless constructor creates and owns the native listener,
 * then connects one shared static delegate to it. If the runtime type overrides
 * videoStreamigUpdate, a weak handle to the wrapper is stored in a static dictionary keyed by the
 * native pointer. A native callback goes to the static dispatcher, which finds the wrapper by
 * pointer and calls the override. Dispose deletes the native object and removes the dictionary
 * entry, but only when this wrapper owns the native object.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Reflection;
using ImagingProperties;

namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {

public class IVideoStreamingUpdateListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private GCHandle swigSelfRef;
  /// <summary>
  /// Shared by every instance and locked on itself; each key is a native listener pointer and each
  /// value a weak handle to the wrapper whose override should receive callbacks for it.
  /// </summary>
  private static Dictionary<IntPtr, GCHandle> swigDispatcher = new Dictionary<IntPtr, GCHandle>();
  /// <summary>
  /// Wraps an existing pointer without connecting the callback delegate, so no callbacks reach this
  /// wrapper; cMemoryOwn true makes Dispose delete the native object.
  /// </summary>
  public IVideoStreamingUpdateListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper yields a zero handle, so native calls can receive a null listener.
  /// </summary>
  public static HandleRef getCPtr(IVideoStreamingUpdateListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IVideoStreamingUpdateListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero) {
        // Clearing the flag first turns a second Dispose, or the finalizer after an explicit
        // Dispose, into a no-op for the delete.
        if (swigCMemOwn) {
          swigCMemOwn = false;
          NativeMethods.delete_IVideoStreamingUpdateListenerProxy(swigCPtr);
          // Must run before the handle is zeroed, because the dictionary key is read from
          // swigCPtr.
          DestroyProxy();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    IVideoStreamingUpdateListenerProxy rhs = obj as IVideoStreamingUpdateListenerProxy;
    if (rhs != null && (rhs.swigCPtr.Handle.ToInt64()==swigCPtr.Handle.ToInt64())) return true;
    return false;
  }

  public override int GetHashCode() {
    // On 64-bit pointers the cast keeps only the low 32 bits, but equal handles still hash
    // equally, which keeps Equals consistent.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual void videoStreamigUpdate(VideoStreamingUpdateEventProxy arg0) {
    // Forwards the call and the event's native pointer to native code, then rethrows any pending
    // native error as a managed exception.
    NativeMethods.IVideoStreamingUpdateListenerProxy_videoStreamigUpdateSwigExplicitIVideoStreamingUpdateListenerProxy(swigCPtr, VideoStreamingUpdateEventProxy.getCPtr(arg0));
      if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
  }

  public delegate void VideoStreamingUpdateHandler(IntPtr jarg1, IntPtr jarg2);

  /// <summary>
  /// Held in a static field so the delegate passed to native code stays reachable for as long as
  /// the type is loaded.
  /// </summary>
  private static VideoStreamingUpdateHandler VideoStreamingUpdateHandlerInstance = new VideoStreamingUpdateHandler(SwigDirectorvideoStreamigUpdateIVideoStreamingUpdateListenerProxy);
  /// <summary>
  /// Parameter signature that SwigDerivedClassHasMethod matches against.
  /// </summary>
  private static System.Type[] swigMethodTypes1 = new System.Type[] { typeof(VideoStreamingUpdateEventProxy) };

  /// <summary>
  /// The chained constructor runs first, so swigCPtr is already set when the error check and the
  /// connection happen.
  /// </summary>
  public IVideoStreamingUpdateListenerProxy() : this(NativeMethods.new_IVideoStreamingUpdateListenerProxy(), true) {
    if (NativeMethods.ErrorState.Pending) throw NativeMethods.ErrorState.Retrieve();
    SwigDirectorConnect();
  }

  private void SwigDirectorConnect() {
    // Weak, so registering does not keep the wrapper alive or stop its finalizer from running.
    swigSelfRef = GCHandle.Alloc(this, GCHandleType.Weak);
    // A plain base instance is never registered, so callbacks for it are dropped in the
    // dispatcher.
    if (SwigDerivedClassHasMethod("videoStreamigUpdate", swigMethodTypes1)) {
      Dictionary<IntPtr, GCHandle> swigDispatcherLocal = swigDispatcher;
      lock (swigDispatcherLocal) {
        // Add throws if the same native pointer is already registered.
        swigDispatcher.Add(swigCPtr.Handle, swigSelfRef);
      }
    }
    NativeMethods.IVideoStreamingUpdateListenerProxy_director_connect(swigCPtr, VideoStreamingUpdateHandlerInstance);
  }

  private void DestroyProxy() {
    Dictionary<IntPtr, GCHandle> swigDispatcherLocal = swigDispatcher;
    lock (swigDispatcherLocal) {
      swigDispatcher.Remove(swigCPtr.Handle);
    }
  }

  /// <summary>
  /// Scans every public and non-public instance method of the runtime type for one whose name
  /// matches and whose parameter types match position by position.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    MethodInfo methodInfo = null;

    // For a subclass that overrides videoStreamigUpdate, the override is found with the subclass
    // as its declaring type, so the check below returns true.
    MethodInfo[] methodInfos = this.GetType().GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
    for (int i = 0; i < methodInfos.Length; i++) {
      if (methodInfos[i].Name == methodName) {
        ParameterInfo[] parameters = methodInfos[i].GetParameters();
        if (parameters != null && parameters.Length == methodTypes.Length) {
          bool parametersMatch = true;
          for (int j = 0; j < parameters.Length; j++) {
            if (parameters[j].ParameterType != methodTypes[j]) {
              parametersMatch = false;
              break;
            }
          }
          if (parametersMatch) {
            methodInfo = methodInfos[i];
            break;
          }
        }
      }
    }

    // Excludes a same-named method declared outside this hierarchy and the base declaration.
    return (methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IVideoStreamingUpdateListenerProxy)));
  }

  /// <summary>
  /// Native code calls this through the static delegate with the listener pointer and the event
  /// pointer.
  /// </summary>
  private static void SwigDirectorvideoStreamigUpdateIVideoStreamingUpdateListenerProxy(IntPtr cPtr, IntPtr arg0) {
    IVideoStreamingUpdateListenerProxy obj;
    Dictionary<IntPtr, GCHandle> swigDispatcherLocal = swigDispatcher;
    GCHandle handle;
    lock (swigDispatcherLocal) {
      // Ignored if the pointer has no entry, i.e. the derived class has no override or the wrapper
      // was disposed, or if the wrapper was collected. Only the lookup runs under the lock.
      if (!swigDispatcher.TryGetValue(cPtr, out handle)) return;
    }
    // Target is null once the weakly held wrapper has been collected.
    obj = (IVideoStreamingUpdateListenerProxy)handle.Target;
    if (obj == null) return;
    // The event wrapper does not own its native object, so disposing or finalizing it never
    // deletes the native event.
    obj.videoStreamigUpdate(new VideoStreamingUpdateEventProxy(arg0, false));
  }

}
}
