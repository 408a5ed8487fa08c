namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using App.Sensing;

/// <summary>
/// Module class of the native driver management; its entry points and callbacks are declared in
/// <see cref="NativeDriverManager"/>.
/// </summary>
public class TorvaDorDriverManagement {

  /// <summary>
  /// Gets the driver manager of the native library. The manager belongs to the library, so the
  /// returned wrapper does not own it.
  /// </summary>
  public static IDriverManagerProxy getDriverManagerInstance() {
    IntPtr cPtr = NativeDriverManager.GetDriverManagerInstance();
    IDriverManagerProxy ret = (cPtr == IntPtr.Zero) ? null : new IDriverManagerProxy(cPtr, false);
    if (NativeDriverManager.PendingExceptionStore.IsIdle) throw NativeDriverManager.PendingExceptionStore.TakePendingException();
    return ret;
  }
}

}
