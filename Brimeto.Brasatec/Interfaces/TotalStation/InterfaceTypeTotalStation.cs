using Brimeto.Brasatec;
using Brimeto.Brasatec.Interfaces.TotalStation.Corrections;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;
using Brimeto.Brasatec.Interfaces.TotalStation.RadioConfigurationTS;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;
using Brimeto.Brasatec.Interfaces.TotalStation.Targets;
using Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming;

namespace Brimeto.Brasatec.Interfaces.TotalStation
{
    /// <summary>
    ///     Provides methods to create and deserialize instances of the nested classes
    /// </summary>
    public class InterfaceTypeTotalStation : InterfaceType
    {
        /// <summary>
        ///     Instance of <see cref="IBrasatecMeasurement" /> type
        /// </summary>
        public static readonly InterfaceType<IBrasatecMeasurement> Measurement;

        /// <summary>
        ///     Instance of <see cref="IBrasatecTracking" /> type
        /// </summary>
        public static readonly InterfaceType<IBrasatecTracking> Tracking;

        /// <summary>
        ///     Instance of <see cref="IBrasatecSearch" /> type
        /// </summary>
        public static readonly InterfaceType<IBrasatecSearch> Search;

        /// <summary>
        ///     Instance of <see cref="IBrasatecMultiTargetSearch" /> type
        /// </summary>
        public static readonly InterfaceType<IBrasatecMultiTargetSearch> MultiTargetSearch;

        /// <summary>
        ///     Instance of <see cref="IBrasatecTargets" /> type
        /// </summary>
        public static readonly InterfaceType<IBrasatecTargets> Target;

        /// <summary>
        ///     Instance of <see cref="IBrasatecCorrectionValues" /> type
        /// </summary>
        public static readonly InterfaceType<IBrasatecCorrectionValues> CorrectionValues;

        /// <summary>
        ///     Instance of <see cref="IBrasatecTrackLight" />
        /// </summary>
        public static readonly InterfaceType<IBrasatecTrackLight> TrackLight;

        /// <summary>
        ///     Instance of <see cref="IBrasatecReticle" />
        /// </summary>
        public static readonly InterfaceType<IBrasatecReticle> Reticle;

        /// <summary>
        ///     Instance of <see cref="IBrasatecReferenceCircle" />
        /// </summary>
        public static readonly InterfaceType<IBrasatecReferenceCircle> ReferenceCircle;

        /// <summary>
        ///     Instance of <see cref="IBrasatecHorizontalAngleAdjustment" />
        /// </summary>
        public static readonly InterfaceType<IBrasatecHorizontalAngleAdjustment> HorizontalAngleAdjustment;

        /// <summary>
        ///     Instance of <see cref="IBrasatecLaserPlummet" />
        /// </summary>
        public static readonly InterfaceType<IBrasatecLaserPlummet> LaserPlummet;

        /// <summary>
        ///     Instance of <see cref="IBrasatecTargetAimingBeta" />
        /// </summary>
        public static readonly InterfaceType<IBrasatecTargetAimingBeta> TargetAiming;

        /// <summary>
        ///     Instance of <see cref="IBrasatecFace" />
        /// </summary>
        public static readonly InterfaceType<IBrasatecFace> Face;

        /// <summary>
        ///     Instance of <see cref="IBrasatecIdleAngles" />
        /// </summary>
        public static readonly InterfaceType<IBrasatecIdleAngles> IdleAngles;

        /// <summary>
        ///     Instance of <see cref="IBrasatecServoFocus" />
        /// </summary>
        public static readonly InterfaceType<IBrasatecServoFocus> ServoFocus;

        /// <summary>
        ///    Instance of <see cref="IBrasatecRadioConfigurationTS"/>
        /// </summary>
        public static readonly InterfaceType<IBrasatecRadioConfigurationTS> RadioConfigurationTS;

        /// <param name="name">
        ///     The name
        /// </param>
        protected InterfaceTypeTotalStation(string name) : base(name) { }

        #region Initialization

        /// <summary>
        /// The static constructor assigns every capability type once, before any field of this
        /// class is first read, so the fields are never null when accessed through this class.
        /// </summary>
        static InterfaceTypeTotalStation()
        {
            // Each string passed here is the registered name of the capability type. Renaming one
            // changes the name seen by anything that looks the type up by string, so treat these
            // names as fixed identifiers.
            Measurement = new InterfaceType<IBrasatecMeasurement>("Measurement");
            Tracking = new InterfaceType<IBrasatecTracking>("Tracking");
            Search = new InterfaceType<IBrasatecSearch>("Search");
            MultiTargetSearch = new InterfaceType<IBrasatecMultiTargetSearch>("MultiTargetSearch");
            // The field is named Target but the interface is the plural IBrasatecTargets. The string
            // "Target" follows the field name, not the interface name.
            Target = new InterfaceType<IBrasatecTargets>("Target");
            CorrectionValues = new InterfaceType<IBrasatecCorrectionValues>("CorrectionValues");
            TrackLight = new InterfaceType<IBrasatecTrackLight>("TrackLight");
            Reticle = new InterfaceType<IBrasatecReticle>("Reticle");
            ReferenceCircle = new InterfaceType<IBrasatecReferenceCircle>("ReferenceCircle");
            HorizontalAngleAdjustment = new InterfaceType<IBrasatecHorizontalAngleAdjustment>("HorizontalAngleAdjustment");
            LaserPlummet = new InterfaceType<IBrasatecLaserPlummet>("LaserPlummet");
            // The public field is TargetAiming while the interface carries a Beta suffix. Keep the
            // registered name "TargetAiming" as it stands if the interface is renamed.
            TargetAiming = new InterfaceType<IBrasatecTargetAimingBeta>("TargetAiming");
            Face = new InterfaceType<IBrasatecFace>("Face");
            IdleAngles = new InterfaceType<IBrasatecIdleAngles>("IdleAngles");
            ServoFocus = new InterfaceType<IBrasatecServoFocus>("ServoFocus");
            // Adding a capability needs both a static readonly field and an assignment here; a
            // field without an assignment stays null.
            RadioConfigurationTS = new InterfaceType<IBrasatecRadioConfigurationTS>("RadioConfigurationTS");
        }

        #endregion
    }
}
