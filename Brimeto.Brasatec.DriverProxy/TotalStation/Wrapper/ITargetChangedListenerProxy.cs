/*
 * Lets native code call back into managed subclasses that override targetChanged. The public
 * constructor creates and owns a native listener, then connects by registering a weak handle under
 * the native pointer in a shared static map (only if a subclass overrides targetChanged) and
 * handing the native side one static delegate. Native callbacks enter SwigDirectorTargetChanged,
 * which looks up the pointer, resolves the weak handle and calls the virtual method. Dispose
 * deletes the native object and removes the map entry.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
	using System;
	using System.Runtime.InteropServices;
	using System.Collections.Generic;
	using AutolockCalibrationBridge;
	
	
	public class ITargetChangedListenerProxy : IDisposable {
		protected bool swigCMemOwn;
		private HandleRef swigCPtr;
		private GCHandle swigGCHandle;
		/// <summary>
		/// These exact parameter types are used so the reflection lookup matches only
		/// targetChanged(TargetChangedEventProxy).
		/// </summary>
		private static Type[] targetChanged_delegate_getMethodType = new Type[] { typeof(TargetChangedEventProxy) };
		/// <summary>
		/// Being held in a static field keeps this delegate from being collected while native code
		/// may still call it.
		/// </summary>
		private static SwigDelegateITargetChangedListenerProxy_0 targetChanged_delegate = new SwigDelegateITargetChangedListenerProxy_0(SwigDirectorTargetChanged);
	
		internal ITargetChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new HandleRef(this, cPtr);
		}
	
		internal static HandleRef GetHandle(ITargetChangedListenerProxy obj) {
			return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
		}
		~ITargetChangedListenerProxy() {
			Dispose();
		}
		
		public virtual void Dispose() {
			lock(this) {
				if(swigCPtr.Handle != IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						NativeMethods.CSharp_delete_ITargetChangedListenerProxy(swigCPtr);
						// With the entry gone, any later callback for this pointer is dropped by
						// the lookup in SwigDirectorTargetChanged.
						SwigDirectorDisconnect();
					}
					swigCPtr = new HandleRef(null, IntPtr.Zero);
				}
				GC.SuppressFinalize(this);
			}
		}
		
		public override bool Equals(object obj) {
			bool equal = false;
			if ((obj != null) && (obj is ITargetChangedListenerProxy))
				equal = (((ITargetChangedListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
			return equal;
		}
		
		public override int GetHashCode() {
			return (int)this.swigCPtr.Handle.ToInt64();
		}
		
		public virtual void targetChanged(TargetChangedEventProxy arg0) {
			NativeMethods.CSharp_ITargetChangedListenerProxy_targetChanged(swigCPtr, TargetChangedEventProxy.GetCPtr(arg0));
			if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
		}

		public ITargetChangedListenerProxy() : this(NativeMethods.CSharp_new_ITargetChangedListenerProxy(), true) {
			if (NativeMethods.PendingException.HasPendingException) throw NativeMethods.PendingException.TakePendingException();
			// Connecting happens only after the exception check, so a failed native construction
			// registers nothing.
			SwigDirectorConnect();
		}
		
		private void SwigDirectorConnect() {
			// A weak handle does not keep the listener alive, and its Target becomes null once the
			// listener is collected.
			swigGCHandle = GCHandle.Alloc(this, GCHandleType.Weak);
			if (SwigDerivedClassHasMethod("targetChanged", targetChanged_delegate_getMethodType)) {
				lock(swigDelegateMap) {
					// Dictionary.Add throws if this pointer is already registered.
					swigDelegateMap.Add(swigCPtr.Handle, swigGCHandle);
				}
			}
			// The delegate is passed whether or not a subclass overrides targetChanged, and the
			// map lookup decides which callbacks are delivered.
			NativeMethods.CSharp_ITargetChangedListenerProxy_director_connect(swigCPtr, targetChanged_delegate);
		}

		/// <summary>
		/// Shared by all instances, so every access locks it.
		/// </summary>
		private static Dictionary<IntPtr, GCHandle> swigDelegateMap = new Dictionary<IntPtr, GCHandle>();
		
		private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
			System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
			// Only a matching method declared by a subclass counts, so the base class's own
			// targetChanged does not pass this check.
			bool hasDerivedMethod = methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(ITargetChangedListenerProxy));
			return hasDerivedMethod;
		}
		
		private void SwigDirectorDisconnect() {
			lock(swigDelegateMap) {
				// Remove simply returns false when no entry was added because no subclass override
				// was found.
				swigDelegateMap.Remove(this.swigCPtr.Handle);
			}
		}
	
		public delegate void SwigDelegateITargetChangedListenerProxy_0(IntPtr jarg1, IntPtr jarg2);
		
		private static void SwigDirectorTargetChanged(IntPtr carg1, IntPtr jarg2) {
			GCHandle gch;
			lock(swigDelegateMap) {
				// An entry is added only when a subclass overrides targetChanged, so callbacks for
				// unregistered or collected listeners are ignored here.
				if (!swigDelegateMap.TryGetValue(carg1, out gch)) return;
			}
			// Target is read outside the lock, and a collected listener yields null, which is
			// skipped below.
			ITargetChangedListenerProxy target = (ITargetChangedListenerProxy)gch.Target;
			if (target != null)
				target.targetChanged(new TargetChangedEventProxy(jarg2, false));
		}
	
	}
}
