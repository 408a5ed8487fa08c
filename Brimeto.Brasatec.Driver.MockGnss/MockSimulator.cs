/*
 * Simulates a GNSS receiver: on each base-class timer tick it raises randomized positioning
 * observations, reference-station updates, tilt values and satellite lists, depending on which
 * flags are set. Start/Stop and Set/Reset methods only flip those flags, some after a blocking
 * wait, so ticks pick up the change. The tick handler and the setters share the satellite list,
 * the disabled-satellite list and the constellation and mask settings. A static tick counter paces
 * satellite output: a filtered list every 5th tick, and a random add or remove plus azimuth drift
 * every 20th.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Satellites;
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.ElectronicBubble;
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;
using Brimeto.Brasatec.Interfaces.Gnss.Satellites;
using Brimeto.Brasatec.Driver.MockBase;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace Brimeto.Brasatec.Driver.MockGnss
{
    public class MockSimulator : MockSimulatorBase
    {
        /// <summary>
        /// Centre point for every generated position; it is set randomly at construction and
        /// replaced by a matching "initpos" option code.
        /// </summary>
        private Coordinates _referenceStationCoordinates;
        private readonly DilutionOfPrecisionObservation _dopObservations;
        private bool _isPositioning;
        /// <summary>
        /// These flags are written by the Start/Stop/Set/Reset methods and read on each timer tick,
        /// so a change shows up from the next tick on.
        /// </summary>
        private bool _refreshElectronicBubbleState, _generateSatelliteObservations, _refreshReferenceStation, _useFullObservations;
        private double _maskingAngle;
        private bool _isGpsEnabled, _isGlonassEnabled, _isGalileoEnabled, _isQzssEnabled, _isBeidouEnabled;
        private List<Satellite> _availableSatellites;
        /// <summary>
        /// Entries are matched by satellite type and number, not by reference; disabling the same
        /// satellite twice adds two entries, and enabling it removes both.
        /// </summary>
        private readonly List<ISatellite> _disabledSatellites;
        private const int _numberOfSatellites = 10;
        /// <summary>
        /// Static, so every instance advances and reads the same counter for the 5-tick and 20-tick
        /// cadence.
        /// </summary>
        private static int _counter;
        private int _antennaTypeLastSet;
        private string _antennaSnLastSet;
        private bool _cancelInitOffset;
        private int _calibrationAgeLimit;

        private string _referenceStationName;
        /// <summary>
        /// Flipped on every call to GetRandomizedCoordinates, so successive positions fall on
        /// alternating sides of the reference point.
        /// </summary>
        private int _coordinateSign = -1;
        /// <summary>
        /// Manual-reset: once signalled it stays signalled until SetReferenceStation resets it.
        /// </summary>
        private readonly ManualResetEvent _cancelEvent = new ManualResetEvent(false);

        public MockSimulator()
        {
            var randomLatitude = GetRandomDouble(Rnd, 0, Math.PI);
            var randomLongitude = GetRandomDouble(Rnd, 0, 2 * Math.PI);
            
            // The argument order is longitude, latitude, height, as in ApplyOptionCode. A draw
            // above π is folded to π minus the draw; for example, a longitude draw of 4.0 gives
            // about -0.86 rad. The height starts at 91.
            _referenceStationCoordinates = new Coordinates(randomLongitude > Math.PI ? Math.PI - randomLongitude : randomLongitude, randomLatitude > Math.PI / 2 ? (Math.PI / 2) - randomLatitude : randomLatitude, 91);
            InitializeSatellites();
            _disabledSatellites = new List<ISatellite>();
            _maskingAngle = 10d;
            _isGpsEnabled = true;
            _isGlonassEnabled = true;
            _isGalileoEnabled = true;
            _isQzssEnabled = true;
            _isBeidouEnabled = true;
        }

        /// <summary>
        /// Raises the simulated position observations, reference station, tilt values and satellites on each timer tick.
        /// </summary>
        protected override void OnInstrumentTimerTicks()
        {
            base.OnInstrumentTimerTicks();
            var container = new ObservationContainer();

            if (_isPositioning)
            {
                // Full observations: HDSolutionType, dilutionOfPrecision, precisions, coordinates, nrOfSatellites, gpsTime
                if (_useFullObservations)
                {
                    var currentTime = DateTime.Now;
                    container.Add(new HDSolutionTypeObservation(HDSolutionType.HDRTK));
                    container.Add(GetRandomizedDilutionofPrecision());
                    container.Add(new PrecisionObservation(GetRandomDouble(Rnd, 0.05, 0.1), GetRandomDouble(Rnd, 0.05, 0.1)));
                    container.Add(new CoordinateObservation(GetRandomizedCoordinates()));
                    container.Add(new SatellitesObservation(_availableSatellites.Count));
                    container.Add(new GpsTimeObservation(currentTime, 0));
                    // The event is invoked directly, so a handler must be attached before
                    // positioning starts.
                    NewPositioningObservations(this, new PositioningObservationEventArgs(container));
                }
                else
                {
                    // Autonomous observations: HDSolutionType, dilutionOfPrecision, precisions, coordinates, nrOfSatellites, gpsTime
                    var currentTime = DateTime.Now;
                    container.Add(new HDSolutionTypeObservation(HDSolutionType.Autonomous));
                    container.Add(GetRandomizedDilutionofPrecision());
                    container.Add(new PrecisionObservation(GetRandomDouble(Rnd, 0.5, 2.5), GetRandomDouble(Rnd, 0.5, 2.5)));
                    container.Add(new CoordinateObservation(GetRandomizedCoordinates()));
                    container.Add(new SatellitesObservation(_availableSatellites.Count));
                    container.Add(new GpsTimeObservation(currentTime, 0));
                    NewPositioningObservations(this, new PositioningObservationEventArgs(container));
                }
            }
            
            if (_refreshReferenceStation)
            {
                // The station gets fresh random coordinates, each in [0,1), on every tick,
                // together with the name stored by SetReferenceStation and the constant 1508.
                NewReferenceStationUpdate(this, new ReferenceStationUpdateEventArgs(new ReferenceStation(new Coordinates(Rnd.NextDouble(), Rnd.NextDouble(), Rnd.NextDouble()), _referenceStationName, 1508, Rnd.NextDouble(), null)));
            }

            if (_refreshElectronicBubbleState)
            {
                NewTiltValues(this, new TiltValuesChangedEventArgs(RandomizedTiltValues));
            }

            if (_generateSatelliteObservations)
            {
                // Satellite lists go out on counter values 0, 5, 10 and so on, not on every tick.
                if (_counter % 5 == 0)
                {
                    var satCont = new SatelliteContainer();
                    
                    if (_generateSatelliteObservations)
                    {
                        foreach (var satellite in _availableSatellites)
                        {
                            // The mask is stored in degrees and elevations are in radians: the
                            // default 10° is about 0.1745 rad, so a satellite at elevation 0.15 is
                            // skipped.
                            if (satellite.Elevation < _maskingAngle * Math.PI / 180d) //reduce the mask angle from degrees to rad
                            {
                                continue;
                            }

                            // A satellite passes if its constellation is enabled; OmniSTAR and
                            // SBAS have no switch and always pass once above the mask.
                            if ((satellite.SatelliteType == SatelliteType.Galileo && _isGalileoEnabled)
                                || (satellite.SatelliteType == SatelliteType.GLONASS && _isGlonassEnabled)
                                || (satellite.SatelliteType == SatelliteType.GPS && _isGpsEnabled)
                                || (satellite.SatelliteType == SatelliteType.QZSS && _isQzssEnabled)
                                || (satellite.SatelliteType == SatelliteType.BeiDou && _isBeidouEnabled)
                                || satellite.SatelliteType == SatelliteType.OmniSTAR
                                || satellite.SatelliteType == SatelliteType.SBAS)
                            {
                                satCont.Add(satellite);
                            }
                        }
                        NewSatelliteValues(this, new SatelliteUpdateEventArgs(satCont));                       
                    }                  
                }

                // A multiple of 20 is also a multiple of 5, so on these ticks the list has already
                // been sent before it is changed here.
                if (_counter % 20 == 0)
                {
                    RefreshAvailableSatellites();

                    // shifts satellites slowly over sky
                    foreach (var satellite in _availableSatellites)
                    {
                        // Enabled is recomputed from the disabled list only here, so a
                        // SetSatelliteEnabled call shows in the Enabled flags at the next 20-tick
                        // refresh.
                        if (_disabledSatellites.Count(x => x.Number == satellite.Number && x.SatelliteType == satellite.SatelliteType) == 0)
                            satellite.Enabled = true;
                        else
                            satellite.Enabled = false;
                        // Each refresh moves a satellite's azimuth forward by less than 0.01 rad.
                        satellite.Azimuth += Rnd.NextDouble()/100;
                    }
                }

                foreach (var satellite in _availableSatellites)
                {
                    // 6.28 is just under 2π, so once an azimuth passes a full turn in radians it
                    // restarts at 0.
                    if (satellite.Azimuth > 6.28)
                    {
                        satellite.Azimuth = 0;
                    }
                }
            }
                // Incremented on every tick, even when no satellite output is generated, so the
                // cadence follows elapsed ticks.
                _counter++;
        }

        public int GetAntennaTypeLastSet()
        {
            return _antennaTypeLastSet;
        }

        /// <summary>
        /// Fixed values, independent of what SetAntennaInfo stored.
        /// </summary>
        public int GetInternalAntennaType()
        {
            return 90;
        }
        
        public string GetAntennaSnLastSet()
        {
            return _antennaSnLastSet;
        }

        public string GetInternalAntennaSn()
        {
            return "12345678";
        }

        public void Reset()
        {
            // Clears what SetAntennaInfo last stored; the Get…LastSet methods then return 0 and an
            // empty string.
            _antennaTypeLastSet = 0;
            _antennaSnLastSet = string.Empty;
        }

        internal void SetAntennaInfo(int antennaType, string internalAntennaSn)
        {
            _antennaTypeLastSet = antennaType;
            // The antenna type is stored even when the serial is null or empty; in that case the
            // earlier serial is kept.
            if (string.IsNullOrEmpty(internalAntennaSn)) return;
            // Only the last eight characters are kept: "ABCDEFGHIJ" is stored as "CDEFGHIJ".
            if (internalAntennaSn.Length > 8)
                _antennaSnLastSet = internalAntennaSn.Substring(internalAntennaSn.Length - 8,
                    8);
            else
                _antennaSnLastSet = internalAntennaSn;
        }

        public event EventHandler<TiltValuesChangedEventArgs> NewTiltValues;

        public event EventHandler<ElectronicBubbleStateChangedEventArgs> NewElectronicBubbleState;
        
        internal void StartTiltCalibration()
        {
            // Clearing the cancel flag at start means only a cancel issued after this call makes
            // CompleteTiltCalibration throw.
            _cancelInitOffset = false;
            WaitTimeOut(200);
            // From here on each tick raises NewTiltValues until StopTiltCalibration clears the
            // flag.
            _refreshElectronicBubbleState = true;
        }

        internal void CompleteTiltCalibration(int timeout)
        {
            // The timeout argument is not used; the wait is fixed.
            WaitTimeOut(200);

            // The flag is cleared when a calibration starts, so only a cancel since that start
            // makes the completion throw.
            if (_cancelInitOffset)
            {
                throw new OperationCanceledException("Tilt calibration has been canceled.");
            }
    
            // Raised without a null check, so a handler must be attached before completion.
            NewElectronicBubbleState(this, new ElectronicBubbleStateChangedEventArgs(ElectronicBubbleState.Ok));
        }

        internal void StopTiltCalibration()
        {
            _refreshElectronicBubbleState = false;
            WaitTimeOut(200);
        }
        
        internal  void CancelTiltCalibration()
        {
            DoCancelTiltCalibration();
        }


        internal  void SetCalibrationAgeLimit(int calibrationAgeLimit)
        {
            _calibrationAgeLimit = calibrationAgeLimit;
        }

        internal int GetCalibrationAgeLimit()
        {
            return _calibrationAgeLimit;
        }

        internal DateTime GetCurrentTime()
        {
            return DateTime.Now;
        }

        private void DoCancelTiltCalibration()
        {
            // Only sets the flag; the running calibration is not interrupted, and the cancel takes
            // effect when CompleteTiltCalibration checks it.
            _cancelInitOffset = true;
        }

        /// <summary>
        /// Used by the tick handler; GenerateTiltValues below builds values the same way, with X
        /// and Y each in [0,1).
        /// </summary>
        private TiltValues RandomizedTiltValues
        {
            get
            {
                return new TiltValues
                {
                    X = Rnd.NextDouble(),
                    Y = Rnd.NextDouble(),
                };
            }
        }

        internal TiltValues GenerateTiltValues()
        {
            return new TiltValues
            {
                X = Rnd.NextDouble(),
                Y = Rnd.NextDouble(),
            };
        }

        internal void ApplyOptionCode(string code)
        {
            if (code == null)
            {
                throw new ArgumentNullException("code");
            }
            
            // Expected form is "initpos:a,b,c;" with plain decimals such as "-1.5" or ".5" and no
            // exponent. Only the first match is used. The numbers are parsed with the invariant
            // culture, so the '.' separator the pattern requires reads the same under any culture.
            var matchesFirst = Regex.Matches(code, @"initpos:([-+]?[0-9]*\.?[0-9]+),([-+]?[0-9]*\.?[0-9]+),([-+]?[0-9]*\.?[0-9]+);");
            if (matchesFirst.Count > 0)
            {
                double latitude = 0;
                double longitude = 0;
                double height = 0;
                // Group 1 is the latitude and group 2 the longitude. For "initpos:1.5,-2,100;" the
                // new reference point is Coordinates(-2, 1.5, 100).
                latitude = Double.Parse(matchesFirst[0].Groups[1].Value, CultureInfo.InvariantCulture);
                longitude = Double.Parse(matchesFirst[0].Groups[2].Value, CultureInfo.InvariantCulture);
                height = Double.Parse(matchesFirst[0].Groups[3].Value, CultureInfo.InvariantCulture);
                _referenceStationCoordinates = new Coordinates(longitude, latitude, height);
            }
            else if (code != "{696C365F-3536-4538-A802-65AA0AF180CA}")
            {
                throw new BrasatecException("Option code unknown.", 1508);
            }
        }

        public event EventHandler<PositioningObservationEventArgs> NewPositioningObservations;

        public void StartPositioning()
        {
            // Observations start after the wait; StopPositioning clears the flag first and then
            // waits, so no positions are raised during its wait.
            WaitTimeOut(500);
            _isPositioning = true;
        }

        public void StopPositioning()
        {
            _isPositioning = false;
            WaitTimeOut(500);
        }

        /// <summary>
        /// Offsets are at most 0.00034 in longitude and latitude and at most 1 in height. Because
        /// the sign alternates, the first call lands on the positive side and the next on the
        /// negative side.
        /// </summary>
        protected Coordinates GetRandomizedCoordinates()
        {
            if (_coordinateSign == -1)
                _coordinateSign = 1;
            else
                _coordinateSign = -1;
            return new Coordinates(
                _referenceStationCoordinates.Longitude + _coordinateSign * GetRandomDouble(Rnd, 0, 0.00034),
                _referenceStationCoordinates.Latitude + _coordinateSign * GetRandomDouble(Rnd, 0, 0.00034),
                _referenceStationCoordinates.Height + _coordinateSign * GetRandomDouble(Rnd, 0, 1));
        }

        private double GetRandomDouble(Random rnd, double min, double max)
        {
            // Linear scaling of NextDouble gives a value in [min, max); for example, 0.5 with min
            // 0.05 and max 0.5 yields 0.275.
            return min + rnd.NextDouble() * (max - min);
        }

        protected DilutionOfPrecisionObservation GetRandomizedDilutionofPrecision()
        {
            // All three dilution values are drawn independently from [0.05, 0.5).
            return new DilutionOfPrecisionObservation(GetRandomDouble(Rnd, 0.05, 0.5),
                GetRandomDouble(Rnd, 0.05, 0.5),
                GetRandomDouble(Rnd, 0.05, 0.5));
        }

        internal  void SetReferenceStation(string name)
        {
            // Reset first so a Set from an earlier cancel does not abort this call at once.
            _cancelEvent.Reset();
            // Ten waits of 100 ms: about one second during which ReleaseCalibrationWait can cancel
            // through the event.
            for (int i = 10; i != 0; i--)
            {
                //operation has been cancelled by the user
                if (_cancelEvent.WaitOne(100, false))
                {
                    throw new OperationCanceledException("Cancelled by user.");
                }
            }
            // Reached only if no cancel arrived. From the next tick on, the station is reported
            // and positions switch to the RTK branch.
            _referenceStationName = name;
            _refreshReferenceStation = true;
            _useFullObservations = true;
        }

        internal void ResetCalibrationFlags()
        {
            // Turns off station reports and sends positioning back to the autonomous branch.
            _refreshReferenceStation = false;
            _useFullObservations = false;
            WaitTimeOut(200);
        }

        internal void ReleaseCalibrationWait()
        {
            // Once a station has been set this does nothing, so it can only cancel a
            // SetReferenceStation call that is still waiting.
            if (_refreshReferenceStation)
            {
                return;
            }

            _cancelEvent.Set();
            _refreshReferenceStation = false;
            _useFullObservations = false;
        }

        public event EventHandler<ReferenceStationUpdateEventArgs> NewReferenceStationUpdate;
        public event EventHandler<SatelliteUpdateEventArgs> NewSatelliteValues;

        internal void GetSettings(out double maskingAngle, out double maxElevation, out bool isGpsEnabled, out bool isGlonassEnabled, out bool isGalileoEnabled, out bool isBeidouEnabled, out bool isQzssEnabled)
        {
            maskingAngle = _maskingAngle;
            // The maximum elevation is not configurable and is always reported as 90.
            maxElevation = 90d;
            isGpsEnabled = _isGpsEnabled;
            isGlonassEnabled = _isGlonassEnabled;
            isGalileoEnabled = _isGalileoEnabled;
            isBeidouEnabled = _isBeidouEnabled;
            isQzssEnabled = _isQzssEnabled;
        }

        internal void SetSettings(double maskingAngle, bool isGpsEnabled, bool isGlonassEnabled, bool isGalileoEnabled, bool isBeidouEnabled, bool isQzssEnabled)
        {
            // The angle is stored in degrees and used as given; the tick handler converts it to
            // radians when it filters satellites.
            _maskingAngle = maskingAngle;
            _isGpsEnabled = isGpsEnabled;
            _isGlonassEnabled = isGlonassEnabled;
            _isGalileoEnabled = isGalileoEnabled;
            _isBeidouEnabled = isBeidouEnabled;
            _isQzssEnabled = isQzssEnabled;
        }

        internal void StopSatelliteUpdates()
        {
            // Satellite output continues during the wait and stops only after it.
            WaitTimeOut(200);
            _generateSatelliteObservations = false;
        }

        internal void StartSatelliteUpdates()
        {
            _generateSatelliteObservations = true;
            WaitTimeOut(200);
        }

        public event EventHandler<SatelliteUpdateEventArgs> SatellitesUpdate;

        /// <summary>
        /// Unlike the other events here, this one is null-checked, so raising it with no subscriber
        /// is harmless.
        /// </summary>
        protected void OnSatellitesUpdate(ISatelliteContainer container)
        {
            if (SatellitesUpdate != null)
            {
                SatellitesUpdate(this, new SatelliteUpdateEventArgs(container));
            }
        }

        internal void SetSatelliteEnabled(ISatellite satellite, bool selected)
        {
            if (!selected)
            {
                // No duplicate check, so repeated disables add repeated entries.
                _disabledSatellites.Add(satellite);
            }
            else
            {
                // Removes every entry with the same type and number, whatever object was passed
                // in.
                _disabledSatellites.RemoveAll(x => x.SatelliteType == satellite.SatelliteType && x.Number == satellite.Number);
            }
        }

        private void InitializeSatellites()
        {
            _availableSatellites = new List<Satellite>();
            for (int i = 0; i < _numberOfSatellites; i++)
            {
                // Only the first four enum values are drawn; a type without a case below keeps the
                // default 'G'.
                SatelliteType satType = (SatelliteType)Rnd.Next(0, 4);

                char satTypeShort = 'G';
                switch (satType)
                {
                    case SatelliteType.GPS:
                        satTypeShort = 'G';
                        break;
                    case SatelliteType.SBAS:
                        satTypeShort = 'S';
                        break;
                    case SatelliteType.GLONASS:
                        satTypeShort = 'R';
                        break;
                    case SatelliteType.OmniSTAR:
                        satTypeShort = 'O';
                        break;
                    case SatelliteType.Galileo:
                        satTypeShort = 'E';
                        break;
                }

                _availableSatellites.Add(
                    new Satellite
                    {
                        Elevation = Rnd.Next(0, 314) / 100d,
                        Azimuth = Rnd.Next(0, 618) / 100d,
                        Number = Rnd.Next(1, 100),
                        Enabled = true,
                        SatelliteType = satType,
                        SatelliteTypeChar = satTypeShort
                    });
            }
        }

        /// <summary>
        /// Randomly adds a satellite to or removes one from the available satellites.
        /// </summary>
        private void RefreshAvailableSatellites()
        {
            // A single draw decides the change; for example, 0.9 removes a satellite and 0.5
            // changes nothing.
            double randomDouble = Rnd.NextDouble();
            // One draw decides the change: below 0.2 a satellite is added, above 0.8 the second one
            // is removed while more than one is left, and otherwise (60%) the list is unchanged.
            if (randomDouble < 0.2)
            {
                SatelliteType satType = (SatelliteType)Rnd.Next(0, 4);

                char satTypeShort = 'G';
                switch (satType)
                {
                    case SatelliteType.GPS:
                        satTypeShort = 'G';
                        break;
                    case SatelliteType.SBAS:
                        satTypeShort = 'S';
                        break;
                    case SatelliteType.GLONASS:
                        satTypeShort = 'R';
                        break;
                    case SatelliteType.OmniSTAR:
                        satTypeShort = 'O';
                        break;
                    case SatelliteType.Galileo:
                        satTypeShort = 'E';
                        break;
                }

                _availableSatellites.Add(
                new Satellite
                {
                    Elevation = Rnd.Next(0, 314) / 100d,
                    Azimuth = Rnd.Next(0, 618) / 100d,
                    Number = Rnd.Next(1, 100),
                    Enabled = true,
                    SatelliteType = satType,
                    SatelliteTypeChar = satTypeShort
                });
            }
            // The list is never reduced below one satellite.
            if (randomDouble > 0.8 && _availableSatellites.Count > 1)
            {
                // Removes the second entry (index 1), so the first satellite added is never
                // removed here.
                _availableSatellites.RemoveRange(1, 1);
            }
        }

        /// <summary>
        /// Collects the satellites that pass the mask and constellation filters on one emission
        /// tick.
        /// </summary>
        public class SatelliteContainer : ISatelliteContainer
        {
            private List<ISatellite> _satellites = new List<ISatellite>();

            public void Add(ISatellite satellite)
            {
                _satellites.Add(satellite);
            }


            public IEnumerable<ISatellite> Satellites
            {
                get
                {
                    // Returns the internal list itself, so later Add calls show through any
                    // reference already handed out.
                    return _satellites;
                }
            }
        }
    }
}
