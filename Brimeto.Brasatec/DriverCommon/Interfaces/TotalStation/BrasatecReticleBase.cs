using System;

using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation
{
    /// <summary> This is the interface for adjusting the reticle brightness of the telescope eyepiece. </summary>
    public abstract class BrasatecReticleBase : IBrasatecReticle
    {
        /// <summary>
        /// This method sets the reticle lighting brightness level.
        /// If the total station does not support reticle brightness control, a CommandNotSupportedException is thrown.
        /// If an invalid level is requested, an ArgumentOutOfRangeException is thrown.
        /// </summary>
        /// <param name="level"> Valid values will range from 0 to ReticlePropertyConstants.BrightnessMaximum </param>
        public abstract void SetReticleBrightness(int level);

        /// <summary>
        /// This method gets the current setting of the reticle brightness.
        /// If the total station does not support reticle brightness control, a CommandNotSupportedException is thrown.
        /// </summary>
        /// <returns> Valid values will range from 0 to ReticlePropertyConstants.BrightnessMaximum </returns>
        public abstract int GetReticleBrightness();

        /// <inheritdoc />
        public virtual IAsyncResult BeginSetReticleBrightness(int level, AsyncCallback callback, object state)
        {
            // The level is not validated here; the concrete SetReticleBrightness decides what
            // counts as out of range.
            return AsyncHelper.BeginMethod(SetReticleBrightness, level, callback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginSetReticleBrightness(int level, AsyncCallback callback)
        {
            return BeginSetReticleBrightness(level, callback, null);
        }

        /// <inheritdoc />
        public virtual void EndSetReticleBrightness(IAsyncResult asyncResult)
        {
            // Pair this with BeginSetReticleBrightness; an ArgumentOutOfRangeException raised by
            // the setter surfaces here.
            AsyncHelper.EndMethod(asyncResult);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginGetReticleBrightness(AsyncCallback callback, object state)
        {
            return AsyncHelper.BeginMethod(GetReticleBrightness, callback, state);
        }

        /// <inheritdoc />
        public virtual IAsyncResult BeginGetReticleBrightness(AsyncCallback callback)
        {
            return BeginGetReticleBrightness(callback, null);
        }

        /// <inheritdoc />
        public virtual int EndGetReticleBrightness(IAsyncResult asyncResult)
        {
            // Read back as int, matching GetReticleBrightness.
            return AsyncHelper.EndMethod<int>(asyncResult);
        }

        /// <inheritdoc />
        public InterfaceType InterfaceType
        {
            get
            {
                return InterfaceTypeTotalStation.Reticle;
            }
        }
    }
}
