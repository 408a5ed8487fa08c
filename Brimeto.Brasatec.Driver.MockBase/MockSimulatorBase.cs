/*
 * Simulates a pointing instrument by holding randomized spherical angles in radians, a distance,
 * and small fixed roll and pitch offsets, all with fresh noise added when read through the jitter
 * helpers. The angles move in one of two ways: TurnTo steps them toward a target, or joystick
 * rates are added on every timer tick. A thread started by the constructor sleeps for the timer
 * interval and then, unless suspended, raises InstrumentTimerTicks, advances the angles and raises
 * TiltChanged. IsBusy is raised during turns and preset joystick starts, and clearing it signals
 * waitOnDispose, which WaitOnNoLongerBusy and Dispose wait on for up to 20 seconds. Dispose sets
 * isDisposed and blocks until the thread signals goBackgroundEvent as it leaves its loop.
 */
using System;
using System.Threading;
using Brimeto.Brasatec.Interfaces.Joystick;
using Brimeto.Brasatec.Interfaces.Tilt;

namespace Brimeto.Brasatec.Driver.MockBase
{
    public abstract partial class MockSimulatorBase : IDisposable
    {
        /// <summary>
        /// Fixed at construction to a value between 7.5 and 12.5; GetRandomizedDistance adds up to
        /// ±0.0005 to it on each read.
        /// </summary>
        private readonly double distance;
        /// <summary>
        /// Constant instrument errors, each between -0.15° and +0.15° in radians; the randomized
        /// getters add tiny per-read noise.
        /// </summary>
        private readonly double roll;
        private readonly double pitch;
        private double horizontalOffset;

        /// <summary>
        /// Current pointing in radians; TurnTo, the timer thread through IdleAngles, and derived
        /// classes all write it.
        /// </summary>
        private SphericalAngles idleAngles;
        /// <summary>
        /// Joystick rates in radians that OnInstrumentTimerTicks adds once per tick, not per
        /// second; they stay in effect until StartJoystick is called again.
        /// </summary>
        private double instrumentHorizontalSpeed;
        private double instrumentVerticalSpeed;

        private bool isBusy;
        private bool isDisposed;
        private bool isInstrumentTimerSuspended;
        private readonly Random rnd = new Random();
        /// <summary>
        /// Manual-reset event signalled each time IsBusy is set to false; both the busy waits block
        /// on it.
        /// </summary>
        private readonly ManualResetEvent waitOnDispose = new ManualResetEvent(false);
        /// <summary>
        /// Signalled by the timer thread only after its loop ends, so Dispose can block until that
        /// thread has finished.
        /// </summary>
        private readonly ManualResetEvent goBackgroundEvent = new ManualResetEvent(false);
        private int instrumentTimerInterval = 500;
        public event EventHandler InstrumentTimerTicks;
        public event EventHandler<TiltChangedEventArgs> TiltChanged;

        protected MockSimulatorBase()
        {
            // Horizontal gets a uniform spread of ±2.5° around 0° and vertical ±2.5° around 90°,
            // converted to radians; e.g. NextDouble 0.7 gives 90 + 0.2·5 = 91° ≈ 1.588 rad
            // vertical.
            idleAngles = new SphericalAngles(((0.0 + (rnd.NextDouble() - 0.5) * 5.0) / 180.0) * Math.PI, ((90.0 + (rnd.NextDouble() - 0.5) * 5.0) / 180.0) * Math.PI);
            // NextDouble near 0 gives 7.5 and near 1 gives 12.5.
            distance = 10.0 + ((rnd.NextDouble() - 0.5) * 5.0);

            // Systematic errors on instrument
            roll = ((rnd.NextDouble() - 0.5) * 0.3 / 180.0) * Math.PI;
            pitch = ((rnd.NextDouble() - 0.5) * 0.3 / 180.0) * Math.PI;

            // Background task
            Thread backgroundThread = new Thread(Background);
            // The thread is left as a foreground thread, so it keeps ticking until Dispose sets
            // isDisposed.
            backgroundThread.Start();
        }

        private void Background()
        {
            // The flag is checked only after each sleep, so shutdown can lag by up to one timer
            // interval; the interval is reread on each pass, so SetInstrumentTimer applies from
            // the next tick.
            while (!isDisposed)
            {
                // Simulate a delay between 'instrument' timer events
                WaitTimeOut(instrumentTimerInterval);

                // Fire tilt event
                if (!isInstrumentTimerSuspended)
                {
                    // Handlers of both events run on this simulator thread, not on the caller's.
                    OnInstrumentTimerTicks();
                }
            }

            goBackgroundEvent.Set();
        }

        public bool IsBusy
        {
            get
            {
                return isBusy;
            }
            set
            {
                // Only clearing the flag signals the event; setting it true leaves the event as it
                // is, and WaitOnNoLongerBusy resets it before waiting.
                if (!value)
                {
                    waitOnDispose.Set();
                }

                isBusy = value;
            }
        }

        public SphericalAngles IdleAngles
        {
            get
            {
                return idleAngles;
            }
            protected set
            {
                idleAngles = value;
            }
        }

        protected Random Rnd
        {
            get
            {
                return rnd;
            }
        }

        public void WaitOnNoLongerBusy()
        {
            // Wait till instrument is finished turning, if instrument is turning
            if (IsBusy)
            {
                // Clears any signal left by an earlier release so the wait lasts until the next
                // IsBusy = false.
                waitOnDispose.Reset();
                if (!waitOnDispose.WaitOne(20000, false))
                {
                    throw new InvalidOperationException("Mock simulator base is still blocked waiting to be released.");
                }
            }
        }

        /// <summary>
        /// While suspended, the thread still sleeps each interval but raises no events, and the
        /// joystick rates are not applied.
        /// </summary>
        protected void SuspendInstrumentTimer()
        {
            isInstrumentTimerSuspended = true;
        }

        protected void ResumeInstrumentTimer()
        {
            isInstrumentTimerSuspended = false;
        }

        public void TurnTo(SphericalAngles targetedAngles)
        {
            IsBusy = true;

            // Each axis is done once it is within 0.1 rad (about 5.7°) of the target, after which
            // the angles snap to the exact target.
            while (Math.Abs(idleAngles.HorizontalAngle - targetedAngles.HorizontalAngle) > 0.1 || Math.Abs(idleAngles.VerticalAngle - targetedAngles.VerticalAngle) > 0.1)
            {
                // Each pass closes a fifth of the remaining gap; e.g. a horizontal gap of 1.0 rad
                // shrinks to 0.8, then 0.64, and so on, dropping below 0.1 after 11 passes of 200
                // ms, about 2.2 s.
                double deltaHz = Math.Abs(idleAngles.HorizontalAngle - targetedAngles.HorizontalAngle) / 5.0;
                double deltaV = Math.Abs(idleAngles.VerticalAngle - targetedAngles.VerticalAngle) / 5.0;

                // The step starts from slightly jittered angles so that the reported position
                // shows noise while turning.
                SphericalAngles randIdleAngles = GetRandomizedIdleAngles();

                double deltaTargetedHz = idleAngles.HorizontalAngle - targetedAngles.HorizontalAngle;

                if (Math.Abs(deltaTargetedHz) > 0.1)
                {
                    // Get closer to targeted Hz
                    idleAngles = SphericalAngles.Add(randIdleAngles, -deltaHz * Math.Sign(deltaTargetedHz), 0);
                }

                double deltaTargetedV = idleAngles.VerticalAngle - targetedAngles.VerticalAngle;

                if (Math.Abs(deltaTargetedV) > 0.1)
                {
                    // Get closer to targeted V
                    idleAngles = SphericalAngles.Add(randIdleAngles, 0, -deltaV * Math.Sign(deltaTargetedV));
                }

                // Simulate a turn with given speed
                WaitTimeOut(200);
            }

            idleAngles = targetedAngles;
            IsBusy = false;
        }

        public bool IsInstrumentOnFace1()
        {
            // The integer part of V/π decides the face; e.g. V = π/2 gives 0, which is even, so
            // face 1, while V = 1.5π gives 1, so the other face.
            return (int) (IdleAngles.VerticalAngle / Math.PI) % 2 == 0;
        }

        public void SetInstrumentTimer(int ms)
        {
            instrumentTimerInterval = ms;
        }

        public virtual void StartJoystick(DirectionPreset turn, int speed)
        {
            int jh;
            int jv;
            double speedStepsPerSecond;

            IsBusy = true;

            // Convert speed to degrees per second
            if (speed <= 33)
            {
                speedStepsPerSecond = 3.0;
            }
            else if (speed < 66)
            {
                speedStepsPerSecond = 5.0;
            }
            else
            {
                speedStepsPerSecond = 10.0;
            }

            // Converts to radians; e.g. speed 50 gives 5° ≈ 0.0873 rad.
            speedStepsPerSecond = (speedStepsPerSecond / 180.0) * Math.PI;

            // The vertical sign depends on the face: on face 1, Up gives -1, and on the other face
            // it gives +1.
            bool onFace1 = IsInstrumentOnFace1();

            switch (turn)
            {
                case DirectionPreset.Up:
                    {
                        jh = 0;
                        jv = onFace1 ? -1 : 1;
                        break;
                    }

                case DirectionPreset.UpRight:
                    {
                        jh = 1;
                        jv = onFace1 ? -1 : 1;
                        break;
                    }

                case DirectionPreset.Right:
                    {
                        jh = 1;
                        jv = 0;
                        break;
                    }

                case DirectionPreset.DownRight:
                    {
                        jh = 1;
                        jv = onFace1 ? 1 : -1;
                        break;
                    }

                case DirectionPreset.Down:
                    {
                        jh = 0;
                        jv = onFace1 ? 1 : -1;
                        break;
                    }

                case DirectionPreset.DownLeft:
                    {
                        jh = -1;
                        jv = onFace1 ? 1 : -1;
                        break;
                    }

                case DirectionPreset.Left:
                    {
                        jh = -1;
                        jv = 0;
                        break;
                    }

                case DirectionPreset.UpLeft:
                    {
                        jh = -1;
                        jv = onFace1 ? -1 : 1;
                        break;
                    }

                // Any value outside the eight presets throws ArgumentException.
                default:
                    {
                        throw new ArgumentException("Unknown joystick turn found.");
                    }
            }

            // Each result is the signed rate for its axis, or 0 when that axis does not move.
            StartJoystick(speedStepsPerSecond * jh, speedStepsPerSecond * jv);

            IsBusy = false;
        }

        public virtual void StartJoystick(double horizontalSpeed, double verticalSpeed)
        {
            // Simulate a delay before we actually switch on joystick turning
            WaitTimeOut(500);

            // Passing 0 for both rates stops the drift on the following ticks.
            instrumentHorizontalSpeed = horizontalSpeed;
            instrumentVerticalSpeed = verticalSpeed;
        }

        /// <summary>
        /// Blocks the calling thread; TurnTo, StartJoystick and the timer loop all pace themselves
        /// with it.
        /// </summary>
        public static void WaitTimeOut(int milliseconds)
        {
            Thread.Sleep(milliseconds);
        }

        public void SetHorizontalAngleAdjustment(double value)
        {
            horizontalOffset = value;
        }

        public double GetHorizontalAngleAdjustment()
        {
            return horizontalOffset;
        }

        public virtual void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected SphericalAngles GetRandomizedIdleAngles()
        {
            // Adds noise of up to ±0.00005° (in radians) to each axis.
            return new SphericalAngles(IdleAngles.HorizontalAngle + ((Rnd.NextDouble() - 0.5) * 0.0001 / 180.0) * Math.PI, IdleAngles.VerticalAngle + ((Rnd.NextDouble() - 0.5) * 0.0001 / 180.0) * Math.PI);
        }

        protected double GetRandomizedDistance()
        {
            return distance + ((Rnd.NextDouble() - 0.5) * 0.001);
        }

        private void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Waits for a turn or joystick start in progress to clear IsBusy, and throws if
                // that takes longer than 20 seconds.
                if (isBusy)
                {
                    if (!waitOnDispose.WaitOne(20000, false))
                    {
                        throw new InvalidOperationException("MockSimulatorBase is still blocked waiting to be released.");
                    }
                }

                // The event is reset before the flag is set, so the WaitOne below returns only
                // once the thread has left its loop.
                goBackgroundEvent.Reset();

                // Get background thread to stop
                isDisposed = true;

                goBackgroundEvent.WaitOne();
            }
        }

        protected virtual void OnInstrumentTimerTicks()
        {
            if (InstrumentTimerTicks != null)
            {
                InstrumentTimerTicks(this, EventArgs.Empty);
            }

            // Mimic kinematics of instrument (tilt changing due to rotating axis or inclination for instance)
            IdleAngles = SphericalAngles.Add(GetRandomizedIdleAngles(), instrumentHorizontalSpeed, instrumentVerticalSpeed);

            if (TiltChanged != null)
            {
                TiltChanged(this, new TiltChangedEventArgs(GetTilt()));
            }
        }

        private double GetRandomizedPitch()
        {
            // Each call returns the fixed pitch plus fresh noise of up to ±0.00005°, so repeated
            // reads differ slightly.
            return pitch + (((Rnd.NextDouble() - 0.5) * 0.0001) / 180.0 * Math.PI);
        }

        private double GetRandomizedRoll()
        {
            return roll + (((Rnd.NextDouble() - 0.5) * 0.0001) / 180.0 * Math.PI);
        }
    }
}
