using System;

using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation
{
    /// <summary>
    /// Base for idle angle drivers whose instrument calls must not overlap: every call runs under one lock,
    /// so synchronous and asynchronous requests from several threads reach the instrument one at a time.
    /// </summary>
    /// <remarks>
    /// GetIdleAnglesSynchronized must be overridden. Streaming is not supported unless
    /// StartStreamingIdleAnglesSynchronized and StopStreamingIdleAnglesSynchronized are overridden.
    /// </remarks>
    public abstract class SynchronizedBrasatecIdleAnglesBase : BrasatecIdleAnglesBase
    {
        private readonly object _syncRoot = new object();

        /// <inheritdoc />
        public sealed override SphericalAngles GetIdleAngles()
        {
            lock (_syncRoot)
            {
                return GetIdleAnglesSynchronized();
            }
        }

        /// <inheritdoc />
        public sealed override void StartStreamingIdleAngles()
        {
            lock (_syncRoot)
            {
                StartStreamingIdleAnglesSynchronized();
            }
        }

        /// <inheritdoc />
        public sealed override void StopStreamingIdleAngles()
        {
            lock (_syncRoot)
            {
                StopStreamingIdleAnglesSynchronized();
            }
        }

        /// <summary>
        /// Reads the idle angles from the instrument; called under the lock.
        /// </summary>
        protected abstract SphericalAngles GetIdleAnglesSynchronized();

        /// <summary>
        /// Starts streaming idle angles; called under the lock.
        /// </summary>
        /// <exception cref="NotSupportedException">The driver does not stream idle angles.</exception>
        protected virtual void StartStreamingIdleAnglesSynchronized()
        {
            throw new NotSupportedException("Streaming idle angles is not supported.");
        }

        /// <summary>
        /// Stops streaming idle angles; called under the lock.
        /// </summary>
        /// <exception cref="NotSupportedException">The driver does not stream idle angles.</exception>
        protected virtual void StopStreamingIdleAnglesSynchronized()
        {
            throw new NotSupportedException("Streaming idle angles is not supported.");
        }
    }
}
