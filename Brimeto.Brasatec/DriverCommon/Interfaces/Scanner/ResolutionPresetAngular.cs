using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Scanner;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Scanner
{
    /// <summary>
    /// Angular resolution data for 3D scanners
    /// </summary>
    public class ResolutionPresetAngular : ResolutionAngular, Brasatec.Interfaces.Scanner.IResolutionPreset
    {
        /// <summary>
        /// IEnumerable<Brasatec.Interfaces.Scanner.PresetType>
        /// </summary>
        private System.Collections.Generic.IEnumerable<Brasatec.Interfaces.Scanner.PresetType> _supportedPresets;
        /// <summary>
        /// Variables for PresetType
        /// </summary>
        private Brasatec.Interfaces.Scanner.PresetType _presetType;
        /// <summary>
        /// Variables for GetPresetAngular
        /// </summary>
        private Func<Brasatec.Interfaces.Scanner.PresetType, Brasatec.SphericalAngles[]> _getPresetAngular;
        /// <summary>
        /// Base class constructor
        /// </summary>
        /// <param name="presetType">Preset type</param>
        /// <param name="suppportedPresets">Supported presets</param>
        /// <param name="getPresetAngular">Function to convert preset type to ResolutionMin and ResolutionMax values</param>
        public ResolutionPresetAngular(Brasatec.Interfaces.Scanner.PresetType presetType, IEnumerable<Brasatec.Interfaces.Scanner.PresetType> suppportedPresets, Func<Brasatec.Interfaces.Scanner.PresetType, Brasatec.SphericalAngles[]> getPresetAngular)
        {
            // Member Initialization
            _supportedPresets = suppportedPresets;
            // The converter must be stored before PresetType is set, because the PresetType setter
            // calls it.
            _getPresetAngular = getPresetAngular;

            // Setting the preset fills the angular bounds and interval from the converter, so this
            // constructor needs no bounds of its own.
            PresetType = presetType;
        }

        /// <summary>
        /// 3D scanner measurement angular resolution preset
        /// </summary>
        public Brasatec.Interfaces.Scanner.PresetType PresetType
        {
            get { return _presetType; }
            set
            {
                // The converter must return at least two angles, minimum at index 0 and maximum at
                // index 1; a shorter array throws IndexOutOfRangeException before any field
                // changes.
                var preset = _getPresetAngular(value);
                this._resolutionMin = preset[0];
                this._resolutionMax = preset[1];
                // The interval is written to the field directly, skipping the range check, and
                // reset to the preset maximum on every preset change.
                this._resolution = preset[1];

                // The preset type is recorded last, so a converter that throws leaves the old
                // preset type in place.
                this._presetType = value;
            }
        }
        /// <summary>
        /// Gets the list of supported preset types.
        /// </summary>
        public System.Collections.Generic.IEnumerable<Brimeto.Brasatec.Interfaces.Scanner.PresetType> ListSupportedPresetTypes
        {
            get { return _supportedPresets; }
        }
        /// <summary>
        /// 3D scanner measurement resolution type
        /// </summary>
        public override ResolutionType ResolutionType
        {
            get { return ResolutionType.AngularPreset; }
        }
        /// <summary>
        /// Indicates whether the current object is equal to another object of the same type.
        /// </summary>
        /// <param name="other">An object to compare with this object.</param>
        /// <returns>
        /// true if the current object is equal to the other parameter; otherwise, false.
        /// </returns>
        public bool Equals(IScanResolution other)
        {
            //check the parameter for null
            if (other == null)
                return false;
            //check type
            if (other.ResolutionType != this.ResolutionType)
                return false;
            //check the preset type value
            if ((other is IResolutionPreset) == false || (other as IResolutionPreset).PresetType != this.PresetType)
            {
                // A non-preset resolution of another kind never equals a preset one, even with the
                // same interval.
                return false;
            }
            //then check the base values
            return base.Equals(other);
        }
    }
}
