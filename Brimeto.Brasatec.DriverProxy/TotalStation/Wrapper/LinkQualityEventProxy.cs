/*
 * Wraps a native link-quality event that carries one integer quality, read back with getQuality.
 * The public constructor creates a native event that this wrapper owns and deletes on Dispose or
 * finalization. The internal constructor can instead borrow a pointer that it never deletes. Every
 * native call is followed by a check that throws any exception the bridge left pending.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {

using System;
using System.Runtime.InteropServices;

public class LinkQualityEventProxy : IDisposable {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    internal LinkQualityEventProxy(IntPtr cPtr, bool cMemoryOwn) {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetCPtr(LinkQualityEventProxy obj) {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~LinkQualityEventProxy() {
      Dispose();
    }

    public virtual void Dispose() {
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          AutolockCalibrationBridge.NativeMethods.delete_LinkQualityEventProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
        GC.SuppressFinalize(this);
      }
    }

  /// <summary>
  /// Equality is by native address, so two events built with the same quality are still unequal.
  /// </summary>
  public override bool Equals(object obj) {
    bool ret = false;
    LinkQualityEventProxy other = obj as LinkQualityEventProxy;
    if (other != null) {
      long value1 = swigCPtr.Handle.ToInt64();
      long value2 = other.swigCPtr.Handle.ToInt64();
      ret = value1 == value2;
    }
    return ret;
  }

  public override int GetHashCode() {
    // Only the low 32 bits of the address feed the hash.
    return (int)swigCPtr.Handle.ToInt64();
  }

  public LinkQualityEventProxy(int quality) : this(AutolockCalibrationBridge.NativeMethods.new_LinkQualityEventProxy(quality), true) {
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
  }

  public int getQuality() {
    int ret = AutolockCalibrationBridge.NativeMethods.LinkQualityEventProxy_getQuality(swigCPtr);
    if (AutolockCalibrationBridge.NativeMethods.PendingException.HasPendingException) throw AutolockCalibrationBridge.NativeMethods.PendingException.TakePendingException();
    return ret;
  }

}

}
