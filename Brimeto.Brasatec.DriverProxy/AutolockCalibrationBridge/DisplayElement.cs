/*
 * Domain view of a display element backed by a driver proxy. The caller supplies the element type,
 * and the constructor copies the proxy's bounds into a Rectangle.
 */
using System;
using Brimeto.Brasatec.Interfaces.Display;
using IDisplayElementProxy=Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper.IDisplayElementProxy;

namespace AutolockCalibrationBridge
{
	internal class DisplayElement:IDisplayElement,Brimeto.Brasatec.DriverProxy.Common.Bridge.IProxyObjectHolder<IDisplayElementProxy>
	{
		protected internal DisplayElement(IDisplayElementProxy elementproxy, DisplayElementType type)
		{
			ProxyObject = elementproxy;
			// Bounds is set only here, so it keeps the proxy's bounds from construction time even
			// if the proxy later reports different ones.
			var rect = elementproxy.getBounds();
			Bounds = new Rectangle(rect.X,rect.Y,rect.Width,rect.Height);
			Type = type;
		}

		#region Properties
		public Rectangle Bounds { get; private set; }

		public DisplayElementType Type { get; private set; }
		
		public IDisplayElementProxy ProxyObject { get; private set; }


        #endregion
        public void UpdateFromProxy()
        {
            
        }
    }
}
