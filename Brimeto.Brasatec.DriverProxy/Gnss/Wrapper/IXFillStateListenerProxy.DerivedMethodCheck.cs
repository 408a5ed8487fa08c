namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper {

using System;

public partial class IXFillStateListenerProxy {
  /// <summary>
  /// True when the listener's own class, a subclass of this wrapper, overrides the method, so
  /// native callbacks are routed only to listeners that handle them.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, Type[] methodTypes) {
    System.Reflection.MethodInfo methodInfo = this.GetType().GetMethod(methodName, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance, null, methodTypes, null);
    return methodInfo.DeclaringType.IsSubclassOf(typeof(IXFillStateListenerProxy));
  }
}

}
