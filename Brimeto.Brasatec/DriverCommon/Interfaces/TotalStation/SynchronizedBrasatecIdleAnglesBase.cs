using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.TotalStation;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation
{
    /// <summary>
    /// Base for idle angle drivers whose instrument calls must not overlap: every call runs under one lock,
    /// so synchronous and asynchronous requests from several threads reach the instrument one at a time.
    /// </summary>
    /// <remarks>
    /// GetIdleAnglesSynchronized must be overridden. A driver whose instrument pushes idle angles
    /// subscribes StreamIdleAngles to them; the stream then forwards them from start until stop.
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
        protected virtual void StartStreamingIdleAnglesSynchronized()
        {
            CurrentStreamingState = StreamingState.Streaming;
        }

        /// <summary>
        /// Stops streaming idle angles; called under the lock.
        /// </summary>
        protected virtual void StopStreamingIdleAnglesSynchronized()
        {
            CurrentStreamingState = StreamingState.Stopped;
        }

        /// <summary>
        /// Raises IdleAnglesChanged with the idle angles the instrument pushes, while the stream runs.
        /// </summary>
        /// <param name="sender"> The instrument's event source. </param>
        /// <param name="e"> The pushed idle angles. </param>
        protected void StreamIdleAngles(object sender, IdleAnglesEventArgs e)
        {
            if (CurrentStreamingState == StreamingState.Streaming)
            {
                OnIdleAnglesChanged(this, e);
            }
        }
    }
}
