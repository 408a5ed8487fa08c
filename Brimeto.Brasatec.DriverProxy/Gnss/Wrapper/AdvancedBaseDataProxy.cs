/*
 * Wraps a native object identified by a code string and an antenna id, holding its pointer in a
 * HandleRef and reading both values back through NativeGnss entry points. After every native call
 * the code checks NativeGnss.PendingException, and any pending exception is taken and thrown in
 * C#, so errors raised natively surface at the calling method. The ownership flag decides whether
 * Dispose, or the finalizer that calls it, passes the pointer to the native delete entry.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
  using System;
  using System.Runtime.InteropServices;
  using App.ElectronicBubble;

  public class AdvancedBaseDataProxy : IDisposable
  {
    private HandleRef swigCPtr;
    protected bool swigCMemOwn;

    /// <summary>
    /// Wraps an existing pointer; passing cMemoryOwn as true makes this wrapper responsible for
    /// deleting it.
    /// </summary>
    internal AdvancedBaseDataProxy (IntPtr cPtr, bool cMemoryOwn)
    {
      swigCMemOwn = cMemoryOwn;
      swigCPtr = new HandleRef(this, cPtr);
    }

    internal static HandleRef GetCPtr(AdvancedBaseDataProxy obj)
    {
      return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
    }

    ~AdvancedBaseDataProxy()
    {
      Dispose();
    }

    public virtual void Dispose()
    {
      // Clearing the ownership flag before the delete means a second Dispose call, or a later
      // finalizer run, skips the delete.
      lock(this) {
        if(swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
          swigCMemOwn = false;
          NativeGnss.CSharp_delete_AdvancedBaseDataProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
        GC.SuppressFinalize(this);
      }
    }

    public override bool Equals(System.Object obj)
    {
      bool equal = false;
      if (obj is AdvancedBaseDataProxy)
      {
        // Equality is by native address, so two wrappers around one pointer are equal, and so are
        // any two disposed wrappers, since both hold zero.
        equal = (((AdvancedBaseDataProxy)obj).swigCPtr.Handle == this.swigCPtr.Handle);
      }

      return equal;
    }

    public override int GetHashCode()
    {
      return (int)this.swigCPtr.Handle.ToInt64();
    }

    public AdvancedBaseDataProxy(string code, int antennaId) : this(NativeGnss.CSharp_new_AdvancedBaseDataProxy__SWIG_0(code, antennaId), true) {
      if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    }


    /// <summary>
    /// GetCPtr turns a null argument into a zero handle, and that zero handle is what the native
    /// copy entry receives.
    /// </summary>
    public AdvancedBaseDataProxy(AdvancedBaseDataProxy assignMe) : this(NativeGnss.CSharp_new_AdvancedBaseDataProxy__SWIG_1(AdvancedBaseDataProxy.GetCPtr(assignMe)), true) {
      if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
    }

    public string getCode() {
      string ret = NativeGnss.CSharp_AdvancedBaseDataProxy_getCode(swigCPtr);
      if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
      return ret;
    }

    public int getAntennaId() {
      int ret = NativeGnss.CSharp_AdvancedBaseDataProxy_getAntennaId(swigCPtr);
      if (NativeGnss.PendingException.HasPendingException) throw NativeGnss.PendingException.TakePendingException();
      return ret;
    }

  }

}
