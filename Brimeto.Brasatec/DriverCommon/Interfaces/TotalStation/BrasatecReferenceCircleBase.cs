using System;

using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation
{
    /// <summary> This is the interface for adjusting the currently pointed to horizontal circle angle. </summary>
    public abstract class BrasatecReferenceCircleBase : IBrasatecReferenceCircle
    {
        /// <summary>
        /// This method sets the value of the horizontal circle.
        /// </summary>
        /// <param name="horizontalAngle"> Horizontal angle (right) in radians with a range of [0 to 2*pi]</param>
        public abstract void SetHorizontalAngle(double horizontalAngle);

        /// <inheritdoc />
        public virtual IAsyncResult BeginSetHorizontalAngle(double horizontalAngle, AsyncCallback callback, object state)
        {
            // The 0 to 2*pi range is not enforced here; a value such as 7.0 radians reaches
            // SetHorizontalAngle unchanged.
            return AsyncHelper.BeginMethod(SetHorizontalAngle, horizontalAngle, callback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginSetHorizontalAngle(double horizontalAngle, AsyncCallback callback)
        {
            return BeginSetHorizontalAngle(horizontalAngle, callback, null);
        }

        /// <inheritdoc />
        public virtual void EndSetHorizontalAngle(IAsyncResult asyncResult)
        {
            // Errors from SetHorizontalAngle are expected to appear when this is called.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <inheritdoc />
        public InterfaceType InterfaceType
        {
            get
            {
                return InterfaceTypeTotalStation.ReferenceCircle;
            }
        }
    }
}
