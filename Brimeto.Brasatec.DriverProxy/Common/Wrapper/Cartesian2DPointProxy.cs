/*
 * Wraps a native two-dimensional Cartesian point that also serves as an I2DPointProxy, holding its
 * own pointer alongside the base class's upcast one. Points are created from x and y or copied
 * from another point, and coordinates are read and written through TorvaDorCommonPINVOKE, with any
 * pending native exception rethrown after each call. Dispose deletes through the derived pointer
 * before handing off to the base class.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {
	public class Cartesian2DPointProxy : I2DPointProxy {
		private System.Runtime.InteropServices.HandleRef swigCPtr;
		/// <summary>
		/// The base receives the pointer converted to the base native type, which may differ in
		/// address from cPtr, so each layer keeps the pointer that matches its own type.
		/// </summary>
		public Cartesian2DPointProxy(System.IntPtr cPtr, bool cMemoryOwn) : base(TorvaDorCommonPINVOKE.Cartesian2DPointProxy_SWIGUpcast(cPtr), cMemoryOwn) {
			swigCPtr = new System.Runtime.InteropServices.HandleRef(this, cPtr);
		}

		public static System.Runtime.InteropServices.HandleRef getCPtr(Cartesian2DPointProxy obj) {
			return (obj == null) ? new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero) : obj.swigCPtr;
		}

		~Cartesian2DPointProxy() {
			Dispose();
		}

		public override void Dispose() {
			lock(this) {
				if (swigCPtr.Handle != System.IntPtr.Zero) {
					if (swigCMemOwn) {
						// Clearing the inherited owner flag before base.Dispose runs means the
						// base no longer sees ownership once the native point has been deleted
						// here.
						swigCMemOwn = false;
						TorvaDorCommonPINVOKE.delete_Cartesian2DPointProxy(swigCPtr);
					}
					swigCPtr = new System.Runtime.InteropServices.HandleRef(null, System.IntPtr.Zero);
				}
				System.GC.SuppressFinalize(this);
				base.Dispose();
			}
		}

		/// <summary>
		/// Compares only the derived pointers, so a plain I2DPointProxy over the same object is
		/// never equal to this one.
		/// </summary>
		public override bool Equals(object obj) {
			Cartesian2DPointProxy p = obj as Cartesian2DPointProxy;
			if ((object)p == null) 
				return false;
			return this.swigCPtr.Handle.ToInt64() == p.swigCPtr.Handle.ToInt64();
		}

		public override int GetHashCode() {
			return (int)this.swigCPtr.Handle.ToInt64();
		}

		public Cartesian2DPointProxy(double x, double y) : this(TorvaDorCommonPINVOKE.new_Cartesian2DPointProxy__SWIG_0(x, y), true) {
			if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
		}

		/// <summary>
		/// Copies another point on the native side; a null argument goes in as a zero handle.
		/// </summary>
		public Cartesian2DPointProxy(Cartesian2DPointProxy coordinates) : this(TorvaDorCommonPINVOKE.new_Cartesian2DPointProxy__SWIG_1(Cartesian2DPointProxy.getCPtr(coordinates)), true) {
			if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
		}

		public double getX() {
			double ret = TorvaDorCommonPINVOKE.Cartesian2DPointProxy_getX(swigCPtr);
			if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public void setX(double xV) {
			TorvaDorCommonPINVOKE.Cartesian2DPointProxy_setX(swigCPtr, xV);
			if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
		}

		public double getY() {
			double ret = TorvaDorCommonPINVOKE.Cartesian2DPointProxy_getY(swigCPtr);
			if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
			return ret;
		}

		public void setY(double yV) {
			TorvaDorCommonPINVOKE.Cartesian2DPointProxy_setY(swigCPtr, yV);
			if (TorvaDorCommonPINVOKE.SWIGPendingException.Pending) throw TorvaDorCommonPINVOKE.SWIGPendingException.Retrieve();
		}

	}

}
