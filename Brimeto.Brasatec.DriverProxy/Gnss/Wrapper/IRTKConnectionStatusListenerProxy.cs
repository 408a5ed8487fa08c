/*
 * Wraps a native RTK connection-status listener and lets a managed subclass receive its callbacks.
 * The public constructor creates the native object and then connects it. Connecting registers a
 * weak GCHandle to the proxy in a static table keyed by the native address, and hands one static
 * delegate to native code. When native code invokes that delegate, the table maps the address back
 * to the proxy and calls its virtual onConnectionStateChanged. Dispose deletes the native object
 * and removes the table entry.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {
  using System;
  using System.Runtime.InteropServices;
  using App.ElectronicBubble;

  public class IRTKConnectionStatusListenerProxy : IDisposable {
    /// <summary>
    /// Native address of the wrapped listener; it is reset to zero once disposed, which turns later
    /// Dispose calls into no-ops.
    /// </summary>
    private HandleRef swigCPtr;
    /// <summary>
    /// True when this proxy must delete the native object; the public constructor passes true.
    /// </summary>
    protected bool swigCMemOwn;

	/// <summary>
	/// Weak handle, so the entry in the static table does not keep the proxy alive.
	/// </summary>
	private GCHandle gch;	
	/// <summary>
	/// Exact parameter list an override must have for SwigDerivedClassHasMethod to detect it.
	/// </summary>
	private static Type[] methodTypes = new Type[] { typeof(RTKConnectionStatusUpdateProxy)  };
	/// <summary>
	/// Shared by all instances and only touched under a lock on itself; it maps a native address to
	/// the weak handle of its proxy.
	/// </summary>
	private static System.Collections.Generic.Dictionary<IntPtr, GCHandle> gstaticListeners = new System.Collections.Generic.Dictionary<IntPtr, GCHandle>();
	public delegate void SwigDelegateIRTKConnectionStatusListenerProxy_0(IntPtr jarg1, IntPtr jarg2);
	/// <summary>
	/// Held in a static field so the delegate given to native code stays reachable for the life of
	/// the type, independent of any instance.
	/// </summary>
	private static SwigDelegateIRTKConnectionStatusListenerProxy_0 SwigDirectorMethodonConnectionStateChanged = new SwigDelegateIRTKConnectionStatusListenerProxy_0(SwigDirectorOnConnectionStateChanged);

    internal IRTKConnectionStatusListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetCPtr(IRTKConnectionStatusListenerProxy obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~IRTKConnectionStatusListenerProxy() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if (swigCPtr.Handle != IntPtr.Zero) {
          if (swigCMemOwn) {
            swigCMemOwn = false;
            NativeGnss.delete_IRTKConnectionStatusListener(swigCPtr);
            // Runs while swigCPtr still holds the address, since the table is keyed by it;
            // resetting the pointer first would leave the entry behind.
            SwigDirectorDisconnect();
          }
          swigCPtr = new HandleRef(null, IntPtr.Zero);
        }
        GC.SuppressFinalize(this);
      }
    }

    public override bool Equals(object obj) {
      IRTKConnectionStatusListenerProxy p = obj as IRTKConnectionStatusListenerProxy;
      if (p == null) return false;
      return p.swigCPtr.Handle == this.swigCPtr.Handle;
    }

    public override int GetHashCode() {
      // Truncates the address to int; proxies for the same native object hash alike, matching
      // Equals.
      return (int)swigCPtr.Handle.ToInt64();
    }

    virtual public void onConnectionStateChanged(RTKConnectionStatusUpdateProxy ntripConnectionStatusUpdate) {
      // Calls the native implementation; a subclass override that does not call base skips this.
      NativeGnss.IRTKConnectionStatusListener_onConnectionStateChanged(swigCPtr, RTKConnectionStatusUpdateProxy.GetHandleRef(ntripConnectionStatusUpdate));
      if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    }

    /// <summary>
    /// The order matters: create the native object, surface any native exception, then connect the
    /// director.
    /// </summary>
    public IRTKConnectionStatusListenerProxy() : this(NativeGnss.new_IRTKConnectionStatusListener(), true) {
      if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
	  SwigDirectorConnect();
    }

	private void SwigDirectorConnect() {
		GCHandle tempgch = GCHandle.Alloc(this, GCHandleType.Weak);
		gch = tempgch;
		// Only a subclass that overrides the handler gets a table entry; otherwise native
		// callbacks find nothing and return. Dictionary.Add throws if the same address is already
		// registered.
		if (SwigDerivedClassHasMethod("onConnectionStateChanged", methodTypes)) {
			lock (gstaticListeners) {
				gstaticListeners.Add(this.swigCPtr.Handle, gch);
			}
		}
		// The delegate is passed to native code even when no table entry was added.
		NativeGnss.IRTKConnectionStatusListener_director_connect(swigCPtr, SwigDirectorMethodonConnectionStateChanged);
	}	

	private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
		System.Reflection.MethodInfo methodInfo = null;
		foreach (System.Reflection.MethodInfo candidate in this.GetType().GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)) {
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
		// The method must be declared on a subclass for the override to count.
		bool hasDerivedMethod = methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IRTKConnectionStatusListenerProxy));
		// GetMethods on the runtime type returns the most-derived version of the handler. For a
		// subclass that overrides it, DeclaringType is that subclass and the check passes; with no
		// override it is this class and the check fails.
		return hasDerivedMethod;
	}

	private void SwigDirectorDisconnect() {
		lock (gstaticListeners) {
			gstaticListeners.Remove(this.swigCPtr.Handle);
		}
	}

	/// <summary>
	/// Entry point that native code calls; objectRef is looked up against the addresses registered
	/// in SwigDirectorConnect.
	/// </summary>
	private static void SwigDirectorOnConnectionStateChanged(IntPtr objectRef, IntPtr ntripConnectionStatusUpdate) {
		GCHandle look;
		lock (gstaticListeners) {
			// An address that was never registered or has already been removed is ignored.
			if (!gstaticListeners.TryGetValue(objectRef, out look))
				return;
		}
		// Target is null if the weak handle's listener has been collected; the update is then
		// dropped. The handler runs outside the lock.
		IRTKConnectionStatusListenerProxy obj = (IRTKConnectionStatusListenerProxy)look.Target;
		// The update is wrapped without ownership, so disposing that wrapper does not delete the
		// native data.
		if (obj != null)
			obj.onConnectionStateChanged(new RTKConnectionStatusUpdateProxy(ntripConnectionStatusUpdate, false));
	}
  }

}
