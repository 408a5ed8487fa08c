/*
 * Exposes the mock sensor's simulated tilt readings and bubble state through the electronic bubble
 * base class. The constructor subscribes to two simulator events, and the handlers relay each one
 * to the base class's change notifications, so pushed updates go from the simulator through a
 * handler to OnTiltValuesChanged or OnElectronicBubbleStateChanged. The start and stop calls move
 * StreamingState through Starting or Terminating to Streaming or Stopped around the simulator's
 * tilt calibration start and stop.
 */
namespace App
{
	using System;

	using Brimeto.Brasatec.Driver.MockGnss;
	using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss;
	using Brimeto.Brasatec.Interfaces;
	using Brimeto.Brasatec.Interfaces.Gnss.ElectronicBubble;

	internal class ElectronicBubbleAdapter : BrasatecElectronicBubbleBetaBase
	{
		#region fields

		private readonly MockSensor m_MockSensor;

		#endregion

		#region construction and destruction

		/// <summary>
		/// The base starts in OffWithLaserOn and stays there until the simulator raises a state
		/// change.
		/// </summary>
		public ElectronicBubbleAdapter(MockSensor mockSensor) : base(ElectronicBubbleState.OffWithLaserOn)
		{
			m_MockSensor = mockSensor;
			m_MockSensor.Simulator.NewTiltValues +=
				// ReSharper disable once RedundantDelegateCreation
				new EventHandler<TiltValuesChangedEventArgs>(InternalTiltValuesChanged);
			m_MockSensor.Simulator.NewElectronicBubbleState +=
				// ReSharper disable once RedundantDelegateCreation
				new EventHandler<ElectronicBubbleStateChangedEventArgs>(InternalElectronicBubbleStateChanged);
		}

		#endregion

		#region event handler

		private void InternalTiltValuesChanged(object sender, TiltValuesChangedEventArgs e)
		{
			OnTiltValuesChanged(e.TiltValues);
		}

		private void InternalElectronicBubbleStateChanged(object sender, ElectronicBubbleStateChangedEventArgs e)
		{
			OnElectronicBubbleStateChanged(e.ElectronicBubbleState);
		}

		#endregion

		#region methods

		public override TiltValues GetTiltValues()
		{
			m_MockSensor.ThrowSensorErrors();

			return m_MockSensor.Simulator.GenerateTiltValues();
		}

		public override void StartStreamingTiltValues()
		{
			m_MockSensor.ThrowSensorErrors();

			// Only a stopped stream is started, so a call while Starting or Streaming leaves the
			// state and the calibration untouched.
			if (StreamingState == StreamingState.Stopped)
			{
				StreamingState = StreamingState.Starting;

				m_MockSensor.Simulator.StartTiltCalibration();

				StreamingState = StreamingState.Streaming;
			}
		}

		public override void StartStreamingTiltValues(TiltRate tiltRate)
		{
			m_MockSensor.ThrowSensorErrors();

			StreamingState = StreamingState.Starting;

			m_MockSensor.Simulator.StartTiltCalibration();

			StreamingState = StreamingState.Streaming;
		}

		public override void StopStreamingTiltValues()
		{
			m_MockSensor.ThrowSensorErrors();

			// Terminating is set before the simulator call, so if StopTiltCalibration throws,
			// StreamingState stays Terminating instead of reaching Stopped.
			StreamingState = StreamingState.Terminating;

			m_MockSensor.Simulator.StopTiltCalibration();

			StreamingState = StreamingState.Stopped;
		}

		public override void SetCalibrationAgeLimit(int calibrationAgeLimit)
		{
			m_MockSensor.Simulator.SetCalibrationAgeLimit(calibrationAgeLimit);
		}

		public override CalibrationAgeInformation GetCalibrationAgeInformation()
		{
			m_MockSensor.ThrowSensorErrors();

			// Pairs the simulator's current time with the age limit that SetCalibrationAgeLimit
			// stored.
			return new CalibrationAgeInformation(m_MockSensor.Simulator.GetCurrentTime(), m_MockSensor.Simulator.GetCalibrationAgeLimit());
		}

		#endregion
	}
}
