namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Reflection;

// The director halves of the partial listener proxies: each tells whether a subclass overrides a
// listener method, so that only overridden methods are routed from native code.

public partial class IButtonListenerProxy {
  /// <summary>
  /// True only when the most derived method with this signature is declared in a subclass; a method
  /// declared on IButtonListenerProxy itself counts as not overridden, because IsSubclassOf is
  /// false for the same type.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    // Public and non-public instance methods are both searched, and the parameters must match
    // methodTypes, so an overload with other types is not found.
    MethodInfo methodInfo = this.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, methodTypes, null);
    return methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IButtonListenerProxy));
  }
}

public partial class ISearchProgressListenerProxy {
  /// <summary>
  /// Same check as in IButtonListenerProxy, against ISearchProgressListenerProxy.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    MethodInfo methodInfo = this.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, methodTypes, null);
    return methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(ISearchProgressListenerProxy));
  }
}

public partial class ITiltChangedListenerProxy {
  /// <summary>
  /// Same check, against ITiltChangedListenerProxy.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    MethodInfo methodInfo = this.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, methodTypes, null);
    return methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(ITiltChangedListenerProxy));
  }
}

public partial class ITiltStateChangedListenerProxy {
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    MethodInfo methodInfo = this.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, methodTypes, null);
    return methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(ITiltStateChangedListenerProxy));
  }
}

public partial class ITrackingObservationsListenerProxy {
  /// <summary>
  /// Same check, against ITrackingObservationsListenerProxy.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    MethodInfo methodInfo = this.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, methodTypes, null);
    return methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(ITrackingObservationsListenerProxy));
  }
}

public partial class ITrackingStateChangedListenerProxy {
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    MethodInfo methodInfo = this.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, methodTypes, null);
    return methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(ITrackingStateChangedListenerProxy));
  }
}

public partial class ITurnToStateChangedListenerProxy {
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    MethodInfo methodInfo = this.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null, methodTypes, null);
    return methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(ITurnToStateChangedListenerProxy));
  }
}

}
