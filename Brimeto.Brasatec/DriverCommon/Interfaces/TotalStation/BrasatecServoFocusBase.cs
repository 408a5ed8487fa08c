using System;

using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation
{
    /// <summary>
    /// This is the interface for adjusting a servo motor controlled telescope focus.
    /// This interface is hardware dependent and is not a part of every instrumnet.
    /// </summary>
    public abstract class BrasatecServoFocusBase : IBrasatecServoFocus
    {
        /// <summary>
        /// This method sets the focus of the telescope based on an input of the slope distance to the target in meters.
        /// If the instrument does not support an automatic focus then a CommandNotSupportedException is thrown.
        /// Otherwise if the input is out of range an ArgumentOutOfRangeException is thrown.
        /// Here are the meta-valid values:
        /// ServoFocusPropertyConstants.FocusDistanceMinimum
        /// 10.0
        /// Inf
        /// </summary>
        /// <param name="slopeDistance"> Target slope distance in meters. </param>
        public abstract void SetFocusDistance(double slopeDistance);

        /// <inheritdoc />
        public virtual IAsyncResult BeginSetFocusDistance(double slopeDistance, AsyncCallback asyncCallback, object state)
        {
            // The distance is forwarded as is, including infinity, which the summary lists as one
            // of the valid values.
            return AsyncHelper.BeginMethod(SetFocusDistance, slopeDistance, asyncCallback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginSetFocusDistance(double slopeDistance, AsyncCallback callback)
        {
            return BeginSetFocusDistance(slopeDistance, callback, null);
        }

        /// <inheritdoc />
        public virtual void EndSetFocusDistance(IAsyncResult asyncResult)
        {
            // An ArgumentOutOfRangeException or CommandNotSupportedException from SetFocusDistance
            // is expected to surface here.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <inheritdoc />
        public InterfaceType InterfaceType
        {
            get
            {
                return InterfaceTypeTotalStation.ServoFocus;
            }
        }
    }
}
