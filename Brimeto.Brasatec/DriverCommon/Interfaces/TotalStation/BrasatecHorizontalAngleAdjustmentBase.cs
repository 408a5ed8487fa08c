using System;

using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation
{
    /// <summary> This is the interface for adjusting the horizontal angle of the currently point to target. </summary>
    public abstract class BrasatecHorizontalAngleAdjustmentBase : IBrasatecHorizontalAngleAdjustment
    {
        /// <summary>
        /// This method sets the horizontal angle adjustment on the instrument.
        /// If the instrument or the instrument driver do not support parameter adjustment, a CommandNotSupportedException is thrown.
        /// </summary>
        ///<param name="horizontalAngleOffset">Horizontal Angle (right) offset in radians.</param>
        public abstract void SetHorizontalAngleOffset(double horizontalAngleOffset);

        /// <summary>
        /// This method gets the horizontal angle adjustment on the instrument.
        /// If the instrument or the instrument driver do not support parameter adjustment, a CommandNotSupportedException is thrown.
        /// </summary>
        /// <returns> Horizontal angle offset (right) in radians</returns>
        public abstract double GetHorizontalAngleOffset();

        /// <inheritdoc />
        public InterfaceType InterfaceType
        {
            get
            {
                return InterfaceTypeTotalStation.HorizontalAngleAdjustment;
            }
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginSetHorizontalAngleOffset(double horizontalAngleOffset, AsyncCallback callback, object state)
        {
            // The offset is passed by value into the wrapped call, so the radian value captured
            // here is the one sent, even if the caller's variable changes later.
            return AsyncHelper.BeginMethod<double>(SetHorizontalAngleOffset, horizontalAngleOffset, callback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginSetHorizontalAngleOffset(double horizontalAngleOffset, AsyncCallback callback)
        {
            // Uses a null state object; the three-argument overload is the one to override when
            // changing behaviour.
            return BeginSetHorizontalAngleOffset(horizontalAngleOffset, callback, null);
        }

        /// <inheritdoc />
        public virtual void EndSetHorizontalAngleOffset(IAsyncResult asyncResult)
        {
            // This must be paired with BeginSetHorizontalAngleOffset; an exception from
            // SetHorizontalAngleOffset is expected to come back through this call.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginGetHorizontalAngleOffset(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(GetHorizontalAngleOffset, callback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginGetHorizontalAngleOffset(AsyncCallback callback)
        {
            return BeginGetHorizontalAngleOffset(callback, null);
        }

        /// <inheritdoc />
        public virtual double EndGetHorizontalAngleOffset(IAsyncResult asyncResult)
        {
            // The result is read back as double, matching GetHorizontalAngleOffset, which returns
            // radians.
            return AsyncHelper.EndMethod<double>(asyncResult);
        }
    }
}
