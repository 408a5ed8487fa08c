/*
 * Pairs managed calibration requirement types with their native proxy values and converts native
 * requirement models into managed requirement objects. Fill registers the pairs used by the
 * MappingTable lookups in both directions. ToRequirement chooses the concrete class from the type
 * the native model reports, not from the type that was requested.
 */
using System;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.Calibration;
using Brimeto.Brasatec.Interfaces.TotalStation.Calibration;
using Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Calibration;

namespace AutolockCalibrationBridge
{
	internal class CalibrationRequirementTypeMap : MappingTable<CalibrationRequirementTypeMap, CalibrationRequirementType, CalibrationRequirementTypeProxy>
	{
		protected override void Fill()
		{
            // Only these two pairs are registered, slope distance and vertical angle.
            Add(CalibrationRequirementTypeTotalstation.SlopeDistance, CalibrationRequirementTypeProxy.TTOP_SlopeDistance);
            Add(CalibrationRequirementTypeTotalstation.VerticalAngle, CalibrationRequirementTypeProxy.TTOP_VerticalAngle);
        }

		public ICalibrationRequirement ToRequirement (ICalibrationRequirementProxy model)
		{
			var methodType = model.getType();

			// Each case downcasts the model through the proxy's static accessor and copies its min
			// and max bounds into the managed object. A native type other than vertical angle or
			// slope distance throws ArgumentOutOfRangeException.
			switch(methodType)
			{
			case CalibrationRequirementTypeProxy.TTOP_VerticalAngle:
				var va = ICalibrationRequirementVerticalAngleProxy.getCalibrationRequirementVerticalAngle(model);
				return new CalibrationRequirementVerticalAngle(va.getVerticalAngleMin(), va.getVerticalAngleMax());

			case CalibrationRequirementTypeProxy.TTOP_SlopeDistance:
				var sd = ICalibrationRequirementSlopeDistanceProxy.getCalibrationRequirementSlopeDistance(model);
				return new CalibrationRequirementSlopeDistance(sd.getSlopeDistanceMin(), sd.getSlopeDistanceMax());

			default:
				throw new ArgumentOutOfRangeException();
			}
		}
	}
}
