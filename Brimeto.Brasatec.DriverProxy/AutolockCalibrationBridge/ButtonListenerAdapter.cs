/*
 * Forwards button callbacks from the driver-side proxy to a domain IButtonListener, converting
 * each ButtonTypeProxy to ButtonType through ButtonTypeMap; ButtonListenerBridge carries the same
 * three events the other way.
 */
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.Display;



namespace AutolockCalibrationBridge
{
	internal class ButtonListenerAdapter : IButtonListenerProxy
	{
		private readonly IButtonListener listener;

		public ButtonListenerAdapter(IButtonListener listener)
		{
			this.listener = listener;
		}


		/// <summary>
		/// Each of the three callbacks follows this pattern: map the type, then call the same-named
		/// listener method.
		/// </summary>
		public override void onButtonDown(ButtonTypeProxy type)
		{
			listener.OnButtonDown(ButtonTypeMap.Map.MapValueToKey(type));
		}

		public override void onButtonLongPressed(ButtonTypeProxy type)
		{
			listener.OnButtonLongPressed(ButtonTypeMap.Map.MapValueToKey(type));
		}

		public override void onButtonUp(ButtonTypeProxy type)
		{
			listener.OnButtonUp(ButtonTypeMap.Map.MapValueToKey(type));
		}
	}
}
