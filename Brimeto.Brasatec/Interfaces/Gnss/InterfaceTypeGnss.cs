namespace Brimeto.Brasatec.Interfaces.Gnss
{
    /// <summary>
    /// The keys of the GNSS interfaces. Each static field is the typed key of one interface.
    /// </summary>
    public class InterfaceTypeGnss : InterfaceType
    {
        /// <summary>
        /// Key of <see cref="Antenna.IBrasatecAntenna"/>.
        /// </summary>
        public static readonly InterfaceType<Antenna.IBrasatecAntenna> Antenna = new InterfaceType<Antenna.IBrasatecAntenna>("Antenna");

        /// <summary>
        /// Key of the correction interface of the receiver, which has no managed interface.
        /// </summary>
        public static readonly InterfaceType Correction = new InterfaceTypeGnss("Correction");

        /// <summary>
        /// Key of <see cref="DataLog.IBrasatecDataLogSurvey"/>.
        /// </summary>
        public static readonly InterfaceType<DataLog.IBrasatecDataLogSurvey> DataLogSurvey = new InterfaceType<DataLog.IBrasatecDataLogSurvey>("DataLogSurvey");

        /// <summary>
        /// Key of <see cref="ElectronicBubble.IBrasatecElectronicBubbleBeta"/>.
        /// </summary>
        public static readonly InterfaceType<ElectronicBubble.IBrasatecElectronicBubbleBeta> ElectronicBubbleBeta = new InterfaceType<ElectronicBubble.IBrasatecElectronicBubbleBeta>("ElectronicBubbleBeta");

        /// <summary>
        /// Key of <see cref="NMEAOutput.IBrasatecNmeaOutputBeta"/>.
        /// </summary>
        public static readonly InterfaceType<NMEAOutput.IBrasatecNmeaOutputBeta> NmeaOutputBeta = new InterfaceType<NMEAOutput.IBrasatecNmeaOutputBeta>("NmeaOutputBeta");

        /// <summary>
        /// Key of <see cref="IBrasatecOptionCode"/>.
        /// </summary>
        public static readonly InterfaceType<IBrasatecOptionCode> OptionCode = new InterfaceType<IBrasatecOptionCode>("OptionCode");

        /// <summary>
        /// Key of <see cref="Positioning.IBrasatecPositioning"/>.
        /// </summary>
        public static readonly InterfaceType<Positioning.IBrasatecPositioning> Positioning = new InterfaceType<Positioning.IBrasatecPositioning>("Positioning");

        /// <summary>
        /// Key of <see cref="RadioConfigurationGnss.IBrasatecRadioConfigurationGnss"/>.
        /// </summary>
        public static readonly InterfaceType<RadioConfigurationGnss.IBrasatecRadioConfigurationGnss> RadioConfigurationGnss = new InterfaceType<RadioConfigurationGnss.IBrasatecRadioConfigurationGnss>("RadioConfigurationGnss");

        /// <summary>
        /// Key of <see cref="ReceiverFiles.IBrasatecReceiverFiles"/>.
        /// </summary>
        public static readonly InterfaceType<ReceiverFiles.IBrasatecReceiverFiles> ReceiverFiles = new InterfaceType<ReceiverFiles.IBrasatecReceiverFiles>("ReceiverFiles");

        /// <summary>
        /// Key of <see cref="RtkInitialization.IBrasatecRtkInitialization"/>.
        /// </summary>
        public static readonly InterfaceType<RtkInitialization.IBrasatecRtkInitialization> RtkInitialization = new InterfaceType<RtkInitialization.IBrasatecRtkInitialization>("RtkInitialization");

        /// <summary>
        /// Key of <see cref="Rtk.IBrasatecRtkSurvey"/>.
        /// </summary>
        public static readonly InterfaceType<Rtk.IBrasatecRtkSurvey> RtkSurvey = new InterfaceType<Rtk.IBrasatecRtkSurvey>("RtkSurvey");

        /// <summary>
        /// Key of <see cref="RtxQuickStart.IBrasatecRtxQuickStartBeta"/>.
        /// </summary>
        public static readonly InterfaceType<RtxQuickStart.IBrasatecRtxQuickStartBeta> RtxQuickStartBeta = new InterfaceType<RtxQuickStart.IBrasatecRtxQuickStartBeta>("RtxQuickStartBeta");

        /// <summary>
        /// Key of <see cref="Satellites.IBrasatecSatellites"/>.
        /// </summary>
        public static readonly InterfaceType<Satellites.IBrasatecSatellites> Satellites = new InterfaceType<Satellites.IBrasatecSatellites>("Satellites");

        /// <summary>
        /// Key of <see cref="SessionInfo.IBrasatecSessionInfo"/>.
        /// </summary>
        public static readonly InterfaceType<SessionInfo.IBrasatecSessionInfo> SessionInfo = new InterfaceType<SessionInfo.IBrasatecSessionInfo>("SessionInfo");

        /// <summary>
        /// Key of <see cref="Positioning.IBrasatecTiltedMeasurementBeta"/>.
        /// </summary>
        public static readonly InterfaceType<Positioning.IBrasatecTiltedMeasurementBeta> TiltedMeasurement = new InterfaceType<Positioning.IBrasatecTiltedMeasurementBeta>("TiltedMeasurement");

        /// <summary>
        /// Initializes a new instance of the <see cref="InterfaceTypeGnss"/> class.
        /// </summary>
        /// <param name="name">The name of the interface type.</param>
        protected InterfaceTypeGnss(string name)
            : base(name)
        {
        }
    }
}
