/*
 * Builds the default table that maps capability interface types, taken from the general, total
 * station, vision and scanner enums, to numeric driver interface identifiers. Fill first keeps
 * whatever entries the base map supplies, then adds 21 entries of its own through base.Add. One
 * shared instance is created in the static constructor and exposed through Instance, so every user
 * of this map reads the same table.
 */
using Brimeto.Brasatec;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.TargetAiming;
using Brimeto.Brasatec.Interfaces.Vision;

namespace AutolockCalibrationBridge
{
   /// <summary>
   /// Differs from the base map only by the extra entries added in Fill.
   /// </summary>
   internal class DefaultInterfaceTypeMap : Brimeto.Brasatec.DriverProxy.Common.Bridge.InterfaceTypeMap
   {
      /// <summary>
      /// Calls base.Fill before adding its own pairs, so the inherited entries are in place first
      /// and these 21 come after them.
      /// </summary>
      protected override void Fill()
      {
         base.Fill();
         // Each Add pairs an Brasatec capability interface type, cast to InterfaceType, with the
         // numeric driver interface identifier cast to BrasatecInterfaceTypeProxy; the numbers are the
         // driver's own identifiers, so changing one reroutes that capability to a different
         // driver interface.
         base.Add((InterfaceType) Brimeto.Brasatec.Interfaces.InterfaceType.Display, (Brimeto.Brasatec.DriverProxy.Common.Wrapper.BrasatecInterfaceTypeProxy) 9);
         base.Add((InterfaceType) InterfaceTypeTotalStation.TargetAiming, (Brimeto.Brasatec.DriverProxy.Common.Wrapper.BrasatecInterfaceTypeProxy) 33);
         base.Add((InterfaceType) InterfaceTypeTotalStation.Search, (Brimeto.Brasatec.DriverProxy.Common.Wrapper.BrasatecInterfaceTypeProxy) 34);
         base.Add((InterfaceType) InterfaceTypeTotalStation.MultiTargetSearch, (Brimeto.Brasatec.DriverProxy.Common.Wrapper.BrasatecInterfaceTypeProxy) 35);
         base.Add((InterfaceType) InterfaceTypeTotalStation.Measurement, (Brimeto.Brasatec.DriverProxy.Common.Wrapper.BrasatecInterfaceTypeProxy) 36);
         base.Add((InterfaceType) InterfaceTypeTotalStation.Tracking, (Brimeto.Brasatec.DriverProxy.Common.Wrapper.BrasatecInterfaceTypeProxy) 37);
         base.Add((InterfaceType) InterfaceTypeTotalStation.Target, (Brimeto.Brasatec.DriverProxy.Common.Wrapper.BrasatecInterfaceTypeProxy) 32);
         base.Add((InterfaceType) InterfaceTypeTotalStation.Face, (Brimeto.Brasatec.DriverProxy.Common.Wrapper.BrasatecInterfaceTypeProxy) 30);
         base.Add((InterfaceType) Brimeto.Brasatec.Interfaces.InterfaceType.StartupConfiguration, (Brimeto.Brasatec.DriverProxy.Common.Wrapper.BrasatecInterfaceTypeProxy) 6);
         base.Add((InterfaceType) InterfaceTypeTotalStation.Reticle, (Brimeto.Brasatec.DriverProxy.Common.Wrapper.BrasatecInterfaceTypeProxy) 25);
         base.Add((InterfaceType) InterfaceTypeTotalStation.RadioConfigurationTS, (Brimeto.Brasatec.DriverProxy.Common.Wrapper.BrasatecInterfaceTypeProxy) 4);
         base.Add((InterfaceType) InterfaceTypeTotalStation.LaserPlummet, (Brimeto.Brasatec.DriverProxy.Common.Wrapper.BrasatecInterfaceTypeProxy) 27);
         base.Add((InterfaceType) InterfaceTypeTotalStation.ServoFocus, (Brimeto.Brasatec.DriverProxy.Common.Wrapper.BrasatecInterfaceTypeProxy) 29);
         base.Add((InterfaceType) Brimeto.Brasatec.Interfaces.InterfaceType.CommunicationQuality, (Brimeto.Brasatec.DriverProxy.Common.Wrapper.BrasatecInterfaceTypeProxy) 8);
         base.Add((InterfaceType) InterfaceTypeTotalStation.CorrectionValues, (Brimeto.Brasatec.DriverProxy.Common.Wrapper.BrasatecInterfaceTypeProxy) 22);
         base.Add((InterfaceType) InterfaceTypeTotalStation.TrackLight, (Brimeto.Brasatec.DriverProxy.Common.Wrapper.BrasatecInterfaceTypeProxy) 24);
         base.Add((InterfaceType) Brimeto.Brasatec.Interfaces.InterfaceType.StatusLight, (Brimeto.Brasatec.DriverProxy.Common.Wrapper.BrasatecInterfaceTypeProxy) 23);
         base.Add((InterfaceType) InterfaceTypeTotalStation.IdleAngles, (Brimeto.Brasatec.DriverProxy.Common.Wrapper.BrasatecInterfaceTypeProxy) 17);
         base.Add((InterfaceType) InterfaceTypeTotalStation.HorizontalAngleAdjustment, (Brimeto.Brasatec.DriverProxy.Common.Wrapper.BrasatecInterfaceTypeProxy) 26);
         // The Vision and Scanner capabilities come from their own enums but go through the same
         // cast into the shared InterfaceType key type as the total station entries above.
         base.Add((InterfaceType) InterfaceTypeVision.Vision, (Brimeto.Brasatec.DriverProxy.Common.Wrapper.BrasatecInterfaceTypeProxy) 46);
         base.Add((InterfaceType) InterfaceTypeScanner.Scanner, (Brimeto.Brasatec.DriverProxy.Common.Wrapper.BrasatecInterfaceTypeProxy) 45);
      }

      /// <summary>
      /// Assigned once by the static constructor and never reassigned, since it is readonly, so
      /// every caller shares this one map.
      /// </summary>
      internal static readonly DefaultInterfaceTypeMap Instance;

      /// <summary>
      /// The runtime runs this once, before Instance is first read, so the map exists by the time
      /// any caller reads Instance.
      /// </summary>
      static DefaultInterfaceTypeMap() => DefaultInterfaceTypeMap.Instance = new DefaultInterfaceTypeMap();
   }
}
