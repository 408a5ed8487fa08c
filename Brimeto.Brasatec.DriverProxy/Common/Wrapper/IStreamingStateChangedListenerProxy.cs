/*
 * Lets managed subclasses receive streaming-state callbacks from native code. The parameterless
 * constructor creates an owned native listener and then runs init. That registers a weak handle to
 * this instance in a static registry keyed by the native pointer, but only if a subclass declares
 * streamingStateChanged, and then connects one shared static delegate. When native code calls the
 * delegate with a listener pointer, the registry resolves the managed instance and calls its
 * virtual streamingStateChanged with a non-owning event wrapper. Disposing an owning instance
 * deletes the native listener and removes its registry entry.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper
{
    public class IStreamingStateChangedListenerProxy : IDisposable
	{
        private System.Runtime.InteropServices.HandleRef swigCPtr;
        protected bool swigCMemOwn;
        /// <summary>
        /// A single static delegate instance, kept in a static field so it stays reachable for
        /// every native call that uses it.
        /// </summary>
        private static DirectorCallbackDelegate _streamingStateChangedDelegate = new DirectorCallbackDelegate(streamingStateChangedDelegateImpl);
        /// <summary>
        /// The weak handle lets the registry point at the instance without keeping it alive.
        /// </summary>
        private System.Runtime.InteropServices.GCHandle weakGCHandle;
        private static Type[] _streamingStateChangedArgTypes = new Type[] { typeof(StreamingStateChangedEventProxy) };
        /// <summary>
        /// Maps each native listener pointer to its instance's weak handle. It is shared by all
        /// instances and locked on every access.
        /// </summary>
        private static Dictionary<IntPtr, System.Runtime.InteropServices.GCHandle> registeredDelegateTargets = new Dictionary<IntPtr, System.Runtime.InteropServices.GCHandle>();

        /// <summary>
        /// The first argument is the native listener pointer and the second is the native event
        /// pointer.
        /// </summary>
        public delegate void DirectorCallbackDelegate(IntPtr swigCPtr, IntPtr arg0);

        /// <summary>
        /// Wraps an existing pointer without connecting callbacks, because only the parameterless
        /// constructor runs init.
        /// </summary>
        public IStreamingStateChangedListenerProxy(IntPtr cPtr, bool cMemoryOwn)
        {
            swigCMemOwn = cMemoryOwn;
            swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
        }

        /// <summary>
        /// init runs after the chained constructor has set swigCPtr, because it keys the registry
        /// by that handle.
        /// </summary>
        public IStreamingStateChangedListenerProxy() : this(TorvaDorCommonPINVOKE.new_IStreamingStateChangedListenerProxy(), true)
        {
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
            init();
        }

        public static System.Runtime.InteropServices.HandleRef getCPtr(IStreamingStateChangedListenerProxy obj)
        {
            return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
        }

        ~IStreamingStateChangedListenerProxy()
        {
            Dispose();
        }

        public virtual void Dispose()
        {
            lock( this )
            {
                if (this.swigCPtr.Handle != IntPtr.Zero)
                {
                    if (this.swigCMemOwn)
                    {
                        this.swigCMemOwn = false;
                        TorvaDorCommonPINVOKE.delete_IStreamingStateChangedListenerProxy( this.swigCPtr );
                        // The entry is removed here only on the owning path, and it must happen
                        // before the next line zeroes the handle that serves as its key.
                        removeDelegateTarget();
                    }
                    this.swigCPtr = new System.Runtime.InteropServices.HandleRef(null, IntPtr.Zero);
                }
                GC.SuppressFinalize(this);
            }
        }

        public override bool Equals(object obj)
        {
            IStreamingStateChangedListenerProxy other = obj as IStreamingStateChangedListenerProxy;
            if (other == null)
                return false;
            return other.swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
        }

        public override int GetHashCode()
        {
            return (int)this.swigCPtr.Handle.ToInt64();
        }

        public virtual void streamingStateChanged(StreamingStateChangedEventProxy arg0)
        {
            // Calls the native method. A subclass override replaces this, and the callback path
            // reaches that override through virtual dispatch.
            TorvaDorCommonPINVOKE.IStreamingStateChangedListenerProxy_streamingStateChanged(this.swigCPtr, StreamingStateChangedEventProxy.getCPtr(arg0));
            if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
        }

        private void init()
        {
            System.Runtime.InteropServices.GCHandle h = System.Runtime.InteropServices.GCHandle.Alloc(this, System.Runtime.InteropServices.GCHandleType.Weak);
            this.weakGCHandle = h;

            // Registers only when a subclass declares a method named streamingStateChanged taking
            // exactly one StreamingStateChangedEventProxy.
            bool flag = ContainsMethodWithSignature("streamingStateChanged", _streamingStateChangedArgTypes);
            if (flag)
                lock (registeredDelegateTargets) { registeredDelegateTargets.Add(this.swigCPtr.Handle, weakGCHandle); }

            // The shared delegate is connected whether or not a registry entry was added.
            TorvaDorCommonPINVOKE.IStreamingStateChangedListenerProxy_director_connect(this.swigCPtr, _streamingStateChangedDelegate);
        }

        private void removeDelegateTarget()
        {
            lock (registeredDelegateTargets) { registeredDelegateTargets.Remove(this.swigCPtr.Handle); }
        }

        private bool ContainsMethodWithSignature(string name, Type[] argTypes)
        {
            // Searches the runtime type's public and non-public instance methods, so the base
            // class's own streamingStateChanged is also found. The declaring-type test at the end
            // rejects it.
            MethodInfo[] methods = GetType().GetMethods(BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            MethodInfo matchingMethodInfo = null;
            int j;
            bool flag;
            for (int i = 0; i < methods.Length; i++)
            {
                MethodInfo methodInfo = methods[i];
                if (methodInfo.Name == name)
                {
                    ParameterInfo[] parameters = methodInfo.GetParameters();
                    if (parameters != null && parameters.Length == argTypes.Length)
                    {
                        j = 0;
                        flag = true;
                        // Compares parameter types exactly and stops at the first mismatch. For
                        // example, an overload taking object does not match
                        // StreamingStateChangedEventProxy.
                        while( j < parameters.Length && flag )
                        {
                            flag = parameters[j].ParameterType == argTypes[j];
                            if( flag ) j++;
                        }
                        if( flag )
                        {
                            matchingMethodInfo = methodInfo;
                            // The first matching method ends the search.
                            break;
                        }
                    }
                }
            }
            // Requires the matching method to be declared on a subclass of this class.
            return matchingMethodInfo != null && matchingMethodInfo.DeclaringType.IsSubclassOf(typeof(IStreamingStateChangedListenerProxy));
        }

        /// <summary>
        /// Native code calls this static method with the listener's native pointer, which serves as
        /// the registry key.
        /// </summary>
        private static void streamingStateChangedDelegateImpl(IntPtr swigCPtr, IntPtr arg0)
        {
            System.Runtime.InteropServices.GCHandle handle;

            lock (registeredDelegateTargets)
            {
                // Looks up the weak handle registered for this native listener.
                handle = registeredDelegateTargets[swigCPtr];
            }
            // Target is null once the managed instance has been collected. In that case the event
            // is dropped.
            IStreamingStateChangedListenerProxy target = (IStreamingStateChangedListenerProxy)handle.Target;
            // The event is wrapped without ownership, so the managed wrapper never deletes the
            // native event.
            if (target != null)
                target.streamingStateChanged(new StreamingStateChangedEventProxy(arg0, false));
        }
	}
}
