/*
 * Pairs ButtonType with ButtonTypeProxy values; both button listener classes convert through this
 * table's Map instance.
 */
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.Display;

namespace AutolockCalibrationBridge
{
	internal class ButtonTypeMap:MappingTable<ButtonTypeMap,ButtonType,ButtonTypeProxy>
	{
		public ButtonTypeMap()
		{
		}
	}
}
