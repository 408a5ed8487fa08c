/*
 * Holds a native message-listener object and lets managed code deliver a received message to it.
 * The class owns its ownership flag and native pointer directly, with no base proxy. Dispose and
 * the finalizer share one path that deletes the native listener once and only when owned.
 * onMessageReceived forwards a byte buffer and a length in one native call, then surfaces any
 * native error.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {
	using System;
	public class IMessageReceivedListenerProxy : System.IDisposable {
		private System.Runtime.InteropServices.HandleRef swigCPtr;
		/// <summary>
		/// It is protected so that derived proxies can read and clear it in their own Dispose
		/// overrides.
		/// </summary>
		protected bool swigCMemOwn;
		public IMessageReceivedListenerProxy(System.IntPtr cPtr, bool cMemoryOwn) {
			swigCMemOwn = cMemoryOwn;
			swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
		}
		public static System.Runtime.InteropServices.HandleRef getCPtr(IMessageReceivedListenerProxy obj) {
			return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
		}
		~IMessageReceivedListenerProxy() {
			Dispose();
		}
		public virtual void Dispose() {
			lock(this) {
				if (swigCPtr.Handle != System.IntPtr.Zero) {
					if (swigCMemOwn) {
						swigCMemOwn = false;
						TorvaDorCommonPINVOKE.delete_IMessageReceivedListenerProxy(swigCPtr);
					}
					swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
				}
				System.GC.SuppressFinalize(this);
			}
		}
		public override bool Equals(object obj) {
			if(obj == null) return false;
			else if(!(obj is IMessageReceivedListenerProxy)) return false;
			return ((IMessageReceivedListenerProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle;
		}
		public override int GetHashCode() {
			return (int)this.swigCPtr.Handle.ToInt64();
		}
		/// <summary>
		/// The length goes across exactly as given, separate from message.Length, and the method is
		/// virtual so subclasses can replace it.
		/// </summary>
		public virtual void onMessageReceived(byte[] message, uint length) {
			TorvaDorCommonPINVOKE.IMessageReceivedListenerProxy_onMessageReceived(swigCPtr, message, length);
			if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
		}
	}
}
