/*
 * Defines the total-station sensor that the mock driver creates, built on the mock sensor base
 * with a simulator passed in. The constructor hands the same simulator to the base class and also
 * keeps it in a public property typed as MockSimulator. CreateInterfaces is an iterator that
 * yields the feature objects, each constructed with this sensor. Because it is lazy, each
 * enumeration builds new instances in the listed order.
 */
using System.Collections.Generic;
using Adapters;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Driver.MockBase;
using Brimeto.Brasatec.Driver.MockBase.Features;
using Brimeto.Brasatec.Driver.MockTotalStation.Features;

namespace Brimeto.Brasatec.Driver.MockTotalStation
{
    /// <summary>
    /// Represents the driver's <see cref="ISensor"/> implementation.
    /// </summary>
    public class MockSensor : MockSensorBase
    {
        #region Construction

        /// <summary>
        /// initializes an new <see cref="MockSensor"/> instance.
        /// </summary>
        internal MockSensor(MockDriverBase p_Driver, MockSimulator simulator)
            : base(p_Driver, simulator)
        {
            // The setter is private and only this constructor assigns it, so the property keeps
            // the simulator the base was given for the sensor's whole lifetime.
            this.Simulator = simulator;
        }

        #endregion

        #region Public ------------------------------------------------------

        /// <summary>
        /// Gets the simulator used by this sensor.
        /// </summary>
        public MockSimulator Simulator { get; private set; }

        #endregion

        #region Protected ---------------------------------------------------

        /// <summary>
        /// Overrides base class implementation to create new <see cref="IBrasatecInterface"/> objects supported by this driver.
        /// </summary>
        /// <returns>A new list of <see cref="IBrasatecInterface"/> objects.</returns>
        protected override IEnumerable<IBrasatecInterface> CreateInterfaces()
        {
            // No feature object is built until the sequence is enumerated, and consumers receive
            // them in the order of these yield statements.
            yield return new DebugProceduresHost(this);

            yield return new BrasatecSensorProperties(this);

            yield return new BrasatecTemperature(this);

            yield return new BrasatecPressure(this);

            yield return new BrasatecPpmCorrectionParameter(this);

            yield return new BrasatecPower(this);

            yield return new BrasatecStatusLight(this);

            yield return new MockTargetController(this);

            yield return new MeasurementAdapter(this);

            yield return new IdleAnglesAdapter(this);

            yield return new BrasatecServo(this);

            yield return new FocusController(this);

            yield return new FaceAdapter(this);

            yield return new BrasatecJoystick(this);

            yield return new MockTrackLight(this);

            yield return new ReticleAdapter(this);

            yield return new BrasatecTiltCompensator(this);

            yield return new MockSearch(this);

            yield return new MockTrackingController(this);

            yield return new BrasatecTilt(this);

            yield return new CalibrationHost(this);

            // Stopping enumeration early, for example with a First call, leaves the later feature
            // objects unconstructed.
            yield return new BrasatecHorizontalAngleAdjustment(this);
        }
        #endregion

    }
}
