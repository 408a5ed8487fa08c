/*
 * Reports instrument tilt and tracks the base class's StreamingState. GetTilt reads the level
 * state directly while streaming; otherwise it pings the device first and powers it off
 * afterwards. Start and stop move through pending states and roll StreamingState back when the
 * instrument call fails. ApplyStreamingChange and UpdateTilt are driven from outside: the first
 * syncs the streaming state from feature flags, and the second stores a new reading and raises
 * tilt events.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverCommon.Interfaces.Tilt;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Tilt;

namespace App.Variables
{
    /// <inheritdoc/>
    internal class TiltSensor : BrasatecTiltBase
    {
        private readonly XnpCameraSensor _connection;

        private static readonly TiltState[] SupportedTilts =
        {
            TiltState.Off,
            TiltState.DualAxis,
            TiltState.SingleAxis,
            TiltState.Automatic
        };

        private LevelTilt _currentLevelTilt;

        public TiltSensor(XnpCameraSensor connection)
        {
            _connection = connection;
            // The initial reading is SingleAxis with zero offsets, so a first UpdateTilt that
            // reports a different state raises TiltStateChanged.
            _currentLevelTilt = new LevelTilt(TiltState.SingleAxis, 0, 0);
        }

        /// <inheritdoc/>
        public override IEnumerable<TiltState> ListSupportedTiltStates()
        {
            foreach (TiltState tilt in SupportedTilts)
            {
                yield return tilt;
            }
        }

        /// <inheritdoc/>
        public override LevelTilt GetTilt()
        {
            _connection.CommandBegin("GetTilt");
            try
            {
                // Captured once so the PingDevice and PowerOff calls below are decided by the same
                // state.
                bool inStreaming = (StreamingState == StreamingState.Streaming);

                if (!inStreaming) _connection.Instrument.PingDevice();

                StatusRecord2 rawResult = _connection.Instrument.ReadLevelState();

                if (!inStreaming) _connection.Instrument.PowerOff();

                return SallnicusTotalStation.ReadLevelTilt(rawResult);
            }
            finally
            {
                _connection.CommandEnd();
            }
        }

        /// <inheritdoc/>
        public override void StartStreamingTiltValues()
        {
            _connection.CommandBegin("StartStreamingTiltValues");
            try
            {
                // Calls made while already streaming or pending change nothing, but they still
                // open and close a command bracket.
                if (StreamingState == StreamingState.NotInStreaming)
                {
                    StreamingState = StreamingState.StartPending;
                    _connection.Instrument.PingDevice();
                    StreamingState = StreamingState.Streaming;
                }
            }
            catch (Exception ex)
            {
                // Any failure, including a failed PingDevice, returns the state to NotInStreaming
                // before wrapping the error with code 0.
                StreamingState = StreamingState.NotInStreaming;
                throw new BrasatecException("Start streaming tilt values failed.", 0, ex);
            }
            finally
            {
                _connection.CommandEnd();
            }
        }

        /// <inheritdoc/>
        public override void StopStreamingTiltValues()
        {
            _connection.CommandBegin("StopStreamingTiltValues");
            try
            {
                // Unlike start, this does not check the current state, so PowerOff is sent even
                // when not streaming.
                StreamingState = StreamingState.StopPending;

                _connection.Instrument.PowerOff();

                StreamingState = StreamingState.NotInStreaming;
            }
            catch (Exception ex)
            {
                // On failure the state is set back to Streaming and the error is wrapped with code
                // 0.
                StreamingState = StreamingState.Streaming;
                throw new BrasatecException("Stop streaming tilt values failed.", 0, ex);
            }
            finally
            {
                _connection.CommandEnd();
            }
        }

        /// <summary>
        /// Only changes StreamingState, without instrument calls: FlagC set turns NotInStreaming
        /// into Streaming, and FlagC cleared turns Streaming into NotInStreaming. StartPending and
        /// StopPending are left untouched either way.
        /// </summary>
        internal void ApplyStreamingChange(FeatureFlags flags)
        {
            if (flags.FlagC)
            {
                if (StreamingState == StreamingState.NotInStreaming)
                {
                    StreamingState = StreamingState.Streaming;
                }
            }
            else if (StreamingState == StreamingState.Streaming)
            {
                StreamingState = StreamingState.NotInStreaming;
            }
        }

        internal void UpdateTilt(TiltState tiltState, double x, double y)
        {
            LevelTilt oldTilt = _currentLevelTilt;
            // Compares only the state, not x or y. For example, SingleAxis to DualAxis raises
            // TiltStateChanged, while SingleAxis with new offsets does not.
            bool tiltStateChanged = (oldTilt != null) && !(oldTilt.State == tiltState);

            _currentLevelTilt = new LevelTilt(tiltState, x, y);
            // TiltChanged fires only while streaming, but the stored reading is replaced in every
            // case.
            if (StreamingState == StreamingState.Streaming)
            {
                OnTiltChanged(new TiltChangedEventArgs(_currentLevelTilt));
            }

            if (tiltStateChanged) OnTiltStateChanged(new TiltStateChangedEventArgs(tiltState));
        }
    }
}
