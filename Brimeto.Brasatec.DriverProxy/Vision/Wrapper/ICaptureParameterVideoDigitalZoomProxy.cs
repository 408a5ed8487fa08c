/*
 * Wraps a native digital-zoom capture parameter as a subclass of the video capture-parameter
 * proxy. Zoom queries and updates go through this class's own handle, and each call throws the
 * pending native error if one is set. The base class holds a separate, upcast handle, so Dispose
 * frees this level's object and then calls base.Dispose. Equality and hashing go by native
 * address, so two wrappers of the same native object compare equal.
 */
namespace Brimeto.Brasatec.DriverProxy.Vision.Wrapper {
    using System;
    using System.Runtime.InteropServices;

    public class ICaptureParameterVideoDigitalZoomProxy : IVideoCaptureParameterProxy {
      /// <summary>
      /// This level's native address; it can differ from the upcast handle held by the base class.
      /// </summary>
      private System.Runtime.InteropServices.HandleRef swigCPtr;

      /// <summary>
      /// The base class is given the pointer converted by the upcast, while this class keeps the original
      /// pointer for its own native calls. The two handles may differ, so each level releases and
      /// uses only its own.
      /// </summary>
      public ICaptureParameterVideoDigitalZoomProxy(System.IntPtr cPtr, bool cMemoryOwn) : base(global::ImagingProperties.NativeMethods.ICaptureParameterVideoDigitalZoomProxy_SWIGUpcast(cPtr), cMemoryOwn) {
        swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
      }

      /// <summary>
      /// A null argument gives a zero handle.
      /// </summary>
      public static System.Runtime.InteropServices.HandleRef getCPtr(ICaptureParameterVideoDigitalZoomProxy obj) {
        return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
      }

      ~ICaptureParameterVideoDigitalZoomProxy() {
        Dispose();
      }

      /// <summary>
      /// swigCMemOwn is not declared in this class, so it is the inherited flag; it is cleared
      /// before the delete, and before base.Dispose runs. The zero-handle check makes repeated
      /// calls harmless at this level.
      /// </summary>
      public override void Dispose() {
        lock(this) {
          if(swigCPtr.Handle != System.IntPtr.Zero) {
            if (swigCMemOwn) {
              swigCMemOwn = false;
              global::ImagingProperties.NativeMethods.delete_ICaptureParameterVideoDigitalZoomProxy(swigCPtr);
            }
            swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
          }
          System.GC.SuppressFinalize(this);
          base.Dispose();
        }
      }

      /// <summary>
      /// True only for another wrapper of this type whose handle has the same native address,
      /// whatever its ownership flag.
      /// </summary>
      public override bool Equals(object obj) {
        bool b = (obj == null) ? false : (obj is ICaptureParameterVideoDigitalZoomProxy);
        if (b) {
          System.IntPtr i1 = ((ICaptureParameterVideoDigitalZoomProxy)obj).swigCPtr.Handle;
          System.IntPtr i2 = this.swigCPtr.Handle;
          b = (i1.ToInt64() == i2.ToInt64());
        }
        return b;
      }

      /// <summary>
      /// Truncates the 64-bit address to int; wrappers that are equal by address always get the
      /// same hash.
      /// </summary>
      public override int GetHashCode() {
        return (int)this.swigCPtr.Handle.ToInt64();
      }

      public virtual int getNumberOfSteps() {
        int ret = global::ImagingProperties.NativeMethods.ICaptureParameterVideoDigitalZoomProxy_getNumberOfSteps(swigCPtr);
        if (global::ImagingProperties.NativeMethods.ErrorState.Pending) {
          throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
        }
        return ret;
      }

      public virtual int getZoomStep() {
        int ret = global::ImagingProperties.NativeMethods.ICaptureParameterVideoDigitalZoomProxy_getZoomStep(swigCPtr);
        if (global::ImagingProperties.NativeMethods.ErrorState.Pending) {
          throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
        }
        return ret;
      }

      public virtual void setZoomStep(int step) {
        global::ImagingProperties.NativeMethods.ICaptureParameterVideoDigitalZoomProxy_setZoomStep(swigCPtr, step);
        if (global::ImagingProperties.NativeMethods.ErrorState.Pending) {
          throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
        }
      }

      /// <summary>
      /// Gives the magnification for the step passed in, which need not be the current zoom step.
      /// </summary>
      public virtual double getMagnification(int zoomStep) {
        double ret = global::ImagingProperties.NativeMethods.ICaptureParameterVideoDigitalZoomProxy_getMagnification(swigCPtr, zoomStep);
        if (global::ImagingProperties.NativeMethods.ErrorState.Pending) {
          throw global::ImagingProperties.NativeMethods.ErrorState.Retrieve();
        }
        return ret;
      }
    }
}
