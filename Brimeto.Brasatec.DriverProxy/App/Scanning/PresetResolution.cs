/*
 * Extends the angular wrapper with a choice of preset, so the interval handling is inherited.
 * Preset values cross the proxy boundary through a two-way table between PresetType and
 * PresetTypeProxy. Equality first checks the resolution kind, then the preset, and finally defers
 * to the base comparison.
 */
namespace App.Scanning
{
    using System;
    using System.Collections.Generic;

    using Brimeto.Brasatec.DriverCommon;
    using Brimeto.Brasatec.DriverCommon.Interfaces.Scanner;
    using Brimeto.Brasatec.Interfaces;
    using Brimeto.Brasatec.Interfaces.Scanner;
    using Brimeto.Brasatec.DriverProxy.Scanner.Wrapper;

    class PresetResolution : AngularResolution, IResolutionPreset
    {
        public PresetResolution(IScanResolutionProxy proxyObject)
            : base(proxyObject)
        {
        }

        /// <summary>
        /// Four one-to-one pairs, so both lookup directions are unambiguous. Normal pairs with the
        /// proxy's Standard member rather than a same-named one.
        /// </summary>
        private class PresetTypeMap : MappingTable<PresetTypeMap, PresetType, PresetTypeProxy>
        {
            protected override void Fill()
            {
                this.Add(Brimeto.Brasatec.Interfaces.Scanner.PresetType.Coarse, PresetTypeProxy.PresetType_Coarse);
                this.Add(Brimeto.Brasatec.Interfaces.Scanner.PresetType.Normal, PresetTypeProxy.PresetType_Standard);
                this.Add(Brimeto.Brasatec.Interfaces.Scanner.PresetType.Fine, PresetTypeProxy.PresetType_Fine);
                this.Add(Brimeto.Brasatec.Interfaces.Scanner.PresetType.SuperFine, PresetTypeProxy.PresetType_SuperFine);
            }
        }

        public IEnumerable<PresetType> ListSupportedPresetTypes
        {
            get
            {
                // An iterator, so the proxy is queried only when enumeration starts, and again on
                // every new enumeration; reading the property alone does not call the proxy.
                foreach (var item in this.ResolutionPresetProxy.listSupportedPresetTypes())
                {
                    yield return PresetTypeMap.Map.MapValueToKey(item);
                }
            }
        }

        private IResolutionPresetProxy ResolutionPresetProxy
        { 
            get
            {
                return IScanResolutionProxy.getResolutionPreset(this.ProxyObject);
            } 
        }

        /// <summary>
        /// Nothing is cached here: get and set both go straight to the proxy through the mapping
        /// table.
        /// </summary>
        public PresetType PresetType 
        { 
            get
            {
                return PresetTypeMap.Map.MapValueToKey(this.ResolutionPresetProxy.getPresetType());
            } 
            set
            {
                this.ResolutionPresetProxy.setPresetType(PresetTypeMap.Map.MapKeyToValue(value));
            }
        }

        /// <summary>
        /// Overrides the kind reported by the angular base, so this object and the Equals check
        /// below see AngularPreset.
        /// </summary>
        public override ResolutionType ResolutionType
        {
            get
            {
                return ResolutionType.AngularPreset;
            }
        }

        /// <summary>
        /// An explicit interface implementation, used only when called through
        /// IEquatable&lt;IScanResolution&gt;. other must not be null, because its ResolutionType is
        /// read first.
        /// </summary>
        bool IEquatable<IScanResolution>.Equals(IScanResolution other)
        {
            if (other.ResolutionType != ResolutionType)
            {
                return false;
            }

            // The preset is compared only when other implements IResolutionPreset; otherwise a
            // matching kind falls through to the base check.
            if (other is IResolutionPreset && (other as IResolutionPreset).PresetType != this.PresetType)
            {
                return false;
            }

            // The remaining state is compared by the base class's Equals.
            return base.Equals(other);
        }
    }
}
