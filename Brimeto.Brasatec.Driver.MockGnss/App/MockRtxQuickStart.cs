/*
 * Simulates an RTX quick-start sensor on top of a mock sensor. The constructor subscribes to the
 * simulator's positioning observations and keeps the latest reported coordinates. Each public
 * operation first calls the sensor's error check, then tests the current initialization state and
 * throws NotSupportedModeException if the operation is not allowed in that state.
 */
namespace App
{
    using System;

    using Brimeto.Brasatec;
    using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss;
    using Brimeto.Brasatec.DriverCommon.Core;
    using Brimeto.Brasatec.Interfaces.Gnss;
    using Brimeto.Brasatec.Interfaces.Gnss.Positioning;
    using Brimeto.Brasatec.Interfaces.Gnss.RtxQuickStart;
    using Brimeto.Brasatec.Driver.MockGnss;

    /// <summary>
    /// Implementation of IRtxQuickStartSensor.
    /// </summary>
    internal class MockRtxQuickStart : BrasatecRtxQuickStartBetaBase
    {
        /// <summary>
        /// Shared mock sensor that provides the simulator event source and the error check that
        /// guards each operation.
        /// </summary>
        private readonly MockSensor mockSensor;
        /// <summary>
        /// Holds (0, 0, 0) until the first observation batch that carries a coordinate arrives.
        /// </summary>
        private Coordinates lastKnownCoordinates;

        /// <summary>
        /// Initializes a new instance of the <see cref="MockRtxQuickStart"/> class.
        /// </summary>
        /// <param name="mockSensor">The mock sensor.</param>
        public MockRtxQuickStart(MockSensor mockSensor)
        {
            this.mockSensor = mockSensor;

            this.mockSensor.Simulator.NewPositioningObservations += this.SimulatorNewPositioningObservations;
            this.lastKnownCoordinates = new Coordinates(0, 0, 0);
        }

        private void SimulatorNewPositioningObservations(object sender, PositioningObservationEventArgs e)
        {
            // Batches without a coordinate observation leave the previous value in place.
            if (e.GetObservations().HasObservation<ICoordinateObservation>(ObservationType.Coordinate))
            {
                this.lastKnownCoordinates = e.GetObservations().GetObservation<ICoordinateObservation>(ObservationType.Coordinate).Coordinates;
            }
        }

        /// <inheritdoc/>
        public override void InitRtxReferencePosition(Coordinates coordinates)
        {
            if (coordinates == null)
            {
                // Argument validation comes before the sensor error check, so a null argument is
                // reported even when the sensor has an error.
                throw new ArgumentNullException("Coordinates");
            }

            // Sensor errors take precedence over the state check.
            this.mockSensor.ThrowSensorErrors();

            // Only the NotInitialized state accepts a reference position. The coordinates are validated but
            // not stored.
            if (this.CurrentState != RtxInitializationState.NotInitialized)
            {
                throw new NotSupportedModeException("RTX reference position is not initializable");
            }
        }

        /// <inheritdoc/>
        public override void CompleteInitialization()
        {
            this.mockSensor.ThrowSensorErrors();

            // Only the NotInitialized state passes; every other state throws.
            if (this.CurrentState != RtxInitializationState.NotInitialized)
            {
                throw new NotSupportedModeException("RTX reference position initialization is not completable.");
            }
        }

        /// <inheritdoc/>
        public override void CancelInitRtxReferencePosition()
        {
            // No state test here, so cancelling succeeds in any state unless the sensor reports an
            // error.
            this.mockSensor.ThrowSensorErrors();
        }
    }
}
