using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Driver.MockGnss;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Rtk;
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace App
{
    class MockRtkDriver : BrasatecRtkBase
    {
        private readonly MockSensor _mockSensor;
        private SurveySettings _surveySettings;
		private Coordinates _currentCoordinates;

        /// <summary>
        /// Initializes a new instance of the <see cref="MockRtkDriver"/> class.
        /// </summary>
        /// <param name="mockSensor">The mock sensor.</param>
        public MockRtkDriver(MockSensor mockSensor)
        {
            _mockSensor = mockSensor;
            // Starts at (0, 0, 0) so the position-based sources always have a value, even before
            // any observation arrives.
            _currentCoordinates = new Coordinates(0, 0, 0);
            // The handlers are subscribed here and never removed, so the simulator keeps this
            // driver alive for as long as it lives.
            _mockSensor.Simulator.NewReferenceStationUpdate += Simulator_NewReferenceStationUpdate;
            _mockSensor.Simulator.NewPositioningObservations += Simulator_NewPositioningObservations;
        }

		/// <summary>
		/// Called when [new positioning observations].
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="eventArgs">The <seealso cref="PositioningObservationEventArgs" /> instance containing the event data.</param>
		private void Simulator_NewPositioningObservations(object sender, PositioningObservationEventArgs eventArgs)
		{
			// Observation sets without a coordinate leave the last known position unchanged.
			if (eventArgs.GetObservations().HasObservation<ICoordinateObservation>(ObservationType.Coordinate))
			{
				_currentCoordinates = eventArgs.GetObservations().GetObservation<ICoordinateObservation>(ObservationType.Coordinate).Coordinates;
			}
		}

		/// <summary>
		/// Handles the NewReferenceStationUpdate event of the Simulator control.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="eventArgs">The <see cref="ReferenceStationUpdateEventArgs"/> instance containing the event data.</param>
		private void Simulator_NewReferenceStationUpdate(object sender, ReferenceStationUpdateEventArgs eventArgs)
		{
			// The simulator's sender is forwarded unchanged instead of this driver.
			OnReferenceStationUpdate(sender, eventArgs);
		}

		/// <summary>
		/// Gets the settings of the current survey, if a survey is currently running.
		/// </summary>
		/// <value>The survey settings.</value>
		public override SurveySettings SurveySettings => _surveySettings;

	    /// <summary>
	    /// An iterator: ThrowSensorErrors runs on the first MoveNext, not when this method is
	    /// called, so a caller only sees sensor errors once it starts enumerating.
	    /// </summary>
	    public override IEnumerable<LinkParameterType> ListSupportedLinkParameterTypes()
	    {
	        _mockSensor.ThrowSensorErrors();
	        yield return LinkParameterType.BluetoothModem;
			yield return LinkParameterType.ControllerInternet;
	        yield return LinkParameterType.ControllerModem;
			yield return LinkParameterType.ExternalRadio;
			yield return LinkParameterType.InternalInternet;
	        yield return LinkParameterType.InternalModem;
	        yield return LinkParameterType.InternalRadio;
	        yield return LinkParameterType.RTXSatellite;
		}

		/// <summary>
		/// Like the other iterators here, both the sensor-error check and the unsupported-type
		/// ArgumentException are deferred until enumeration begins; calling the method alone never
		/// throws.
		/// </summary>
		public override IEnumerable<CorrectionDataSourceType> ListSupportedCorrectionDataSourceTypes(LinkParameterType linkParameterType)
		{
            _mockSensor.ThrowSensorErrors();
            if (!IsSupported(linkParameterType))
			{
				throw new ArgumentException("Given link parameter type is not supported.", "link parameter type");
			}

			switch (linkParameterType)
			{
				case LinkParameterType.InternalInternet:
					yield return CorrectionDataSourceType.NTRIP;
					break;
				case LinkParameterType.ControllerInternet:
					yield return CorrectionDataSourceType.NTRIP;
				    yield return CorrectionDataSourceType.NTRIPWithVRSPosition;
					break;
				case LinkParameterType.InternalModem:
					yield return CorrectionDataSourceType.GSMInternal;
					break;
				case LinkParameterType.ControllerModem:
				case LinkParameterType.BluetoothModem:
					yield return CorrectionDataSourceType.GSM;
					break;
				case LinkParameterType.InternalRadio:
					yield return CorrectionDataSourceType.RadioRover;
					break;
				case LinkParameterType.ExternalRadio:
					yield return CorrectionDataSourceType.RadioRover;
					yield return CorrectionDataSourceType.RadioBase;
					break;
				case LinkParameterType.RTXSatellite:
					yield return CorrectionDataSourceType.RtxViaSatellite;
					break;
				// A supported type with no case here (for example InternalBluetooth, which
				// CreateLinkParameter can build) yields an empty sequence rather than an error.
				default:
						// ignore
						break;
			}
		}

	    /// <summary>
	    /// Unlike the other list methods, this one never calls ThrowSensorErrors, so it keeps
	    /// working while the sensor is set to fail. Sources without a case, such as RadioBase or
	    /// the RTX sources, yield no features.
	    /// </summary>
	    public override IEnumerable<RtkFeatureType> ListSupportedRtkFeatureTypes(CorrectionDataSourceType correctionDataSourceType)
	    {
	        switch (correctionDataSourceType)
	        {
	            case CorrectionDataSourceType.NTRIP:
	            case CorrectionDataSourceType.GSM:
	            case CorrectionDataSourceType.GSMInternal:
	            case CorrectionDataSourceType.RadioRover:
	            case CorrectionDataSourceType.NTRIPWithVRSPosition:
	            // The numeric cast makes this case match by value; it must stay distinct from the
	            // named cases above, or the switch will not compile.
	            case (CorrectionDataSourceType)10:
	                yield return RtkFeatureType.XFill;
	                yield return RtkFeatureType.SBAS;
	                yield return RtkFeatureType.UserIdentification;
	                break;
	            default:
	                break;
	        }
	    }

		/// <summary>
		/// Creates the given link parameter.
		/// </summary>
		/// <param name="linkParameterType">Link parameter type.</param>
		/// <returns>Created link parameter.</returns>
		public override ILinkParameter CreateLinkParameter(LinkParameterType linkParameterType)
		{
		    // IsSupported is checked before the switch, so a type that passes it but has no case
		    // below still ends in the default ArgumentException.
		    if (!IsSupported(linkParameterType))
		    {
				throw new ArgumentException("Given link parameter type is not supported.", "link parameter type");
		    }

		    switch (linkParameterType)
			{
				case LinkParameterType.InternalInternet:
					return new LinkParameterInternalInternetSettings();
				case LinkParameterType.ControllerInternet:
					// The controller-internet settings get a callback that does nothing.
					return new LinkParameterControllerInternetSettings(() => { });
				case LinkParameterType.ControllerModem:
					return new LinkParameterControllerModemSettings();
				case LinkParameterType.BluetoothModem:
					// The settings hold the method rather than its result, so the device list is
					// rebuilt each time they invoke it.
					return new LinkParameterBluetoothModemSettings(GetPairedBluetoothDevices);
				case LinkParameterType.InternalModem:
					return new LinkParameterInternalModemSettings();
				case LinkParameterType.InternalRadio:
					return new LinkParameterInternalRadioSettings(GetUsedRadioChannels);
				case LinkParameterType.ExternalRadio:
			        return new LinkParameterExternalRadioSettings(GetUsedRadioChannels);
				case LinkParameterType.InternalBluetooth:
					return new LinkParameterInternalBluetoothSettings();
                case LinkParameterType.RTXSatellite:
					return new LinkParameterRTXSatelliteSettings();
				default:
					throw new ArgumentException("Invalid link parameter type.", "link parameter type");
			}
		}

		/// <summary>
		/// A function that returns the paired Bluetooth devices.
		/// </summary>
		/// <returns>Paired Bluetooth devices.</returns>
		private IEnumerable<IBluetoothDevice> GetPairedBluetoothDevices()
		{
			var devices = new List<IBluetoothDevice>();

            string macAddress = "0815";
            string name = "BrimetoMockMobilePhone";

			devices.Add(new BluetoothDevice(macAddress, name));

			return devices;
		}
		
		/// <summary>
		/// A function that returns the used radio channels.
		/// </summary>
		/// <returns>Used radio channels.</returns>
		private IEnumerable<IRadioChannel> GetUsedRadioChannels()
		{
			var channels = new List<IRadioChannel>();

			bool allowNarrowspacing = true;
			int channel = 2;
            double frequency = 99.99;
            
			channels.Add(new RadioChannel(channel, frequency, allowNarrowspacing));

			return channels;
		}

		/// <summary>
		/// A function that returns the used radio channels for generating a dummy radio modem gui
		/// </summary>
		/// <returns>Used radio channels.</returns>
		private IEnumerable<IRadioChannel> GetUsedRadioChannels(int baudrate, int optDataBits, int stopbits, int p2, Brimeto.Brasatec.Interfaces.Parity enumParity)
		{
			var channels = new List<IRadioChannel>();

			bool narrowSpacing = true;
			int channel = 1;
            double frequency = 99.99;

			channels.Add(new RadioChannel(channel, frequency, narrowSpacing));

			return channels;
		}

		/// <summary>
		/// Creates the given RTK feature.
		/// </summary>
		/// <param name="rtkFeatureType">RTK feature type.</param>
		/// <returns>Created rtk feature.</returns>
		public override IRtkFeature CreateRtkFeature(RtkFeatureType rtkFeatureType)
		{
			switch (rtkFeatureType)
			{
				case RtkFeatureType.XFill:
					return new RtkFeatureXFill();
				case RtkFeatureType.SBAS:
					return new RtkFeatureSBAS();
				case RtkFeatureType.UserIdentification:
					return new RtkFeatureUserIdentification();
				default:
					throw new ArgumentException("The given RTK feature type is not supported.", "Rtk feature type");
			}
		}

		/// <summary>
		/// Starts the survey with the given correction data.
		/// </summary>
		/// <param name="settings">The settings for surveying.</param>
		public override void StartSurvey(SurveySettings settings)
		{
			// The null check runs before the sensor-error check, so a null argument is reported
			// even when sensor errors are pending.
			if (settings == null) { throw new ArgumentNullException("Settings"); }

			_mockSensor.ThrowSensorErrors();

			// The state passes through Starting before the reference station is set; if
			// SetReferenceStation throws, the state stays Starting and _surveySettings keeps the
			// previous survey's value.
			SurveyState = SurveyState.Starting;
			// The simulator receives the source type by its enum name, so renaming an enum member
			// changes the string it gets.
			_mockSensor.Simulator.SetReferenceStation(settings.CorrectionDataSource.Type.ToString());
			SurveyState = SurveyState.Running;

			// Stored only after the survey is Running, so SurveySettings never reports settings
			// for a survey that failed to start.
			_surveySettings = settings;
		}

		/// <summary>
		/// Cancels a survey start that still waits for the reference station.
		/// </summary>
		public override void CancelStartSurvey()
		{
			_mockSensor.ThrowSensorErrors();
			_mockSensor.Simulator.ReleaseCalibrationWait();
		}

		/// <summary>
		/// Ends the survey; full observations and reference station updates stop.
		/// </summary>
		public override void EndSurvey()
		{
			_mockSensor.ThrowSensorErrors();
			SurveyState = SurveyState.Ending;
			_mockSensor.Simulator.ResetCalibrationFlags();
			SurveyState = SurveyState.NotRunning;
			_surveySettings = null;
		}

		/// <summary>
		/// Does nothing for every link type.
		/// </summary>
		public override void DisconnectCorrectionSource(LinkParameterType linkParameterType)
		{
		}

	    /// <summary>
	    /// Creates the given correction data source.
	    /// </summary>
	    /// <param name="correctionDataSourceType">Correction data source type.</param>
	    /// <returns>Created correction data source.</returns>
        public override ICorrectionDataSource CreateCorrectionDataSource(CorrectionDataSourceType correctionDataSourceType)
		{
			switch (correctionDataSourceType)
			{
				case CorrectionDataSourceType.NTRIP:
					return new CorrectionDataSourceNTRIPSettings(GetCorrectionDataFormats());
				case CorrectionDataSourceType.NTRIPWithVRSPosition:
					// Takes the latest coordinate seen when the source is created; later position
					// updates do not reach the returned settings.
					return new CorrectionDataSourceNTRIPWithVRSPositionSettings(GetCorrectionDataFormats(), _currentCoordinates);
				case CorrectionDataSourceType.GSMInternal:
					return new CorrectionDataSourceGSMInternalSettings(GetCorrectionDataFormats());
				case CorrectionDataSourceType.GSM:
					return new CorrectionDataSourceGSMSettings(GetCorrectionDataFormats());
				case CorrectionDataSourceType.RadioRover:
					return new CorrectionDataSourceRadioRoverSettings(GetRadioDataFormats());
				case CorrectionDataSourceType.RadioBase:
					// Seeded the same way, with (0, 0, 0) until the first coordinate observation
					// arrives.
					return new CorrectionDataSourceRadioBaseSettings(GetRadioDataFormats())
					{
						Coordinates = _currentCoordinates
					};
				case CorrectionDataSourceType.RtxViaSatellite:
					return new CorrectionDataSourceRtxViaSatelliteSettings();
				case CorrectionDataSourceType.RtxViaIp:
					return new CorrectionDataSourceRtxViaIpSettings();

				default:
					throw new ArgumentException("Invalid correction data source type", "Correction data source type");
			}
		}

		/// <summary>
		/// Gets the supported correction data formats for ntrip.
		/// </summary>
		/// <returns>List of <see cref="CorrectionDataFormat"/>.</returns>
		private IEnumerable<CorrectionDataFormat> GetCorrectionDataFormats()
		{
			// A new iterator is made per call, so each settings object gets its own sequence of
			// formats.
			yield return (CorrectionDataFormat)5;
			yield return (CorrectionDataFormat)6;
			yield return (CorrectionDataFormat)10;
		}

		/// <summary>
		/// Gets the supported correction data formats for radios.
		/// </summary>
		/// <returns>List of <see cref="CorrectionDataFormat"/>.</returns>
		private IEnumerable<CorrectionDataFormat> GetRadioDataFormats()
		{
			yield return (CorrectionDataFormat)0;
			yield return (CorrectionDataFormat)1;
			yield return (CorrectionDataFormat)2;
			yield return (CorrectionDataFormat)3;
			yield return (CorrectionDataFormat)7;
			yield return (CorrectionDataFormat)8;
		}
	}
}
