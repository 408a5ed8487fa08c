/*
 * Wraps a native subscriptions object in a managed class that keeps its own native pointer in a
 * HandleRef, while the base interface wrapper gets the upcast pointer. Each call passes that
 * pointer to a TorvaDorCommonPINVOKE entry point and then rethrows any exception left pending by
 * the native side. Callers can list the supported subscription types, test for one and fetch it as
 * an owned wrapper. The static getBrasatecSubscriptions returns a non-owning view of a general
 * interface wrapper.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

public class IBrasatecSubscriptionsProxy : IBrasatecInterfaceProxy {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base class gets the upcast pointer, and this class keeps the original one.
  /// </summary>
  public IBrasatecSubscriptionsProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.IBrasatecSubscriptionsProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  public static global::System.Runtime.InteropServices.HandleRef getCPtr(IBrasatecSubscriptionsProxy obj) {
    // A null wrapper becomes a zero handle, so the native side gets a null pointer.
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecSubscriptionsProxy() {
    Dispose();
  }

  public override void Dispose() {
    // Ownership is cleared before the delete, so repeated Dispose calls, including the
    // finalizer's, delete the native object at most once. The base wrapper is disposed afterwards.
    lock(this) {
      if (swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TorvaDorCommonPINVOKE.delete_IBrasatecSubscriptionsProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    IBrasatecSubscriptionsProxy other = obj as IBrasatecSubscriptionsProxy;
    if (other == null)
      return false;
    // Two wrappers are equal when they hold the same native pointer.
    return other.swigCPtr.Handle.ToInt64() == swigCPtr.Handle.ToInt64();
  }

  public override int GetHashCode() {
    return (int)swigCPtr.Handle.ToInt64();
  }

  public virtual SubscriptionTypeVector listSupportedSubscriptionTypes() {
    SubscriptionTypeVector ret = new SubscriptionTypeVector(TorvaDorCommonPINVOKE.IBrasatecSubscriptionsProxy_listSupportedSubscriptionTypes(swigCPtr), true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual bool hasSubscription(SubscriptionTypeProxy subscriptionType) {
    // The subscription type is passed as its int value.
    bool ret = TorvaDorCommonPINVOKE.IBrasatecSubscriptionsProxy_hasSubscription(swigCPtr, (int)subscriptionType);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual ISubscriptionProxy getSubscription(SubscriptionTypeProxy subscriptionType) {
    global::System.IntPtr cPtr = TorvaDorCommonPINVOKE.IBrasatecSubscriptionsProxy_getSubscription(swigCPtr, (int)subscriptionType);
    // A zero pointer gives null. A non-zero one is wrapped as owner, so disposing the returned
    // subscription deletes its native object.
    ISubscriptionProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new ISubscriptionProxy(cPtr, true);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IBrasatecSubscriptionsProxy getBrasatecSubscriptions(IBrasatecInterfaceProxy iObj) {
    global::System.IntPtr cPtr = TorvaDorCommonPINVOKE.IBrasatecSubscriptionsProxy_getBrasatecSubscriptions(IBrasatecInterfaceProxy.getCPtr(iObj));
    // This wrapper does not own the native object, so disposing it leaves the object alive. A zero
    // pointer gives null.
    IBrasatecSubscriptionsProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IBrasatecSubscriptionsProxy(cPtr, false);
    if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
