/*
 * Wraps a driver-side IButtonListenerProxy so it can be passed where a domain IButtonListener is
 * expected: each button event is converted with MapKeyToValue and sent to the proxy method of the
 * same name. The wrapped proxy is also exposed through ProxyObject.
 */
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.Display;
using IButtonListener = Brimeto.Brasatec.Interfaces.Display.IButtonListener;


namespace AutolockCalibrationBridge
{
	internal class ButtonListenerBridge : IButtonListener, Brimeto.Brasatec.DriverProxy.Common.Bridge.IProxyObjectHolder<IButtonListenerProxy>
	{
		private readonly IButtonListenerProxy listenerProxy;

		public ButtonListenerBridge(IButtonListenerProxy listenerProxy)
		{
			this.listenerProxy = listenerProxy;
		}

		
		public void OnButtonDown(ButtonType type)
		{
			listenerProxy.onButtonDown(ButtonTypeMap.Map.MapKeyToValue(type));
		}

		public void OnButtonLongPressed(ButtonType type)
		{
			listenerProxy.onButtonLongPressed(ButtonTypeMap.Map.MapKeyToValue(type));
		}

		public void OnButtonUp(ButtonType type)
		{
			listenerProxy.onButtonUp(ButtonTypeMap.Map.MapKeyToValue(type));
		}

		public IButtonListenerProxy ProxyObject { get { return listenerProxy; } }

		/// <summary>
		/// The only field is the readonly proxy reference, so there is no copied state to refresh
		/// here.
		/// </summary>
		public void UpdateFromProxy()
		{
		}
	}

}
