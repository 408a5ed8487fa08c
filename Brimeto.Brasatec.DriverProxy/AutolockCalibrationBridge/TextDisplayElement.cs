/*
 * Wraps a device text display element, sending the start point and text straight to the proxy on
 * every get and set, so no value is kept locally. Start reads the current proxy point, copies X
 * and Y into it, and writes it back, because the proxy only accepts a whole PointProxy.
 */
using Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper;
using Brimeto.Brasatec.Interfaces.Display;

namespace AutolockCalibrationBridge
{
  internal class TextDisplayElement : DisplayElement, IDisplayElementText, IDisplayElement
  {
    public TextDisplayElement(IDisplayElementProxy objectProxy)
      : base(objectProxy, DisplayElementType.Text)
    {
    }

    public Point Start
    {
      get
      {
        PointProxy startPoint = IDisplayElementProxy.getDisplayElementText(ProxyObject).getStartPoint();
        return new Point(startPoint.X, startPoint.Y);
      }
      set
      {
        PointProxy startPoint = IDisplayElementProxy.getDisplayElementText(ProxyObject).getStartPoint();
        startPoint.X = value.X;
        startPoint.Y = value.Y;
        IDisplayElementProxy.getDisplayElementText(ProxyObject).setStartPoint(startPoint);
      }
    }

    public string Text
    {
      get
      {
        return IDisplayElementProxy.getDisplayElementText(ProxyObject).getText();
      }
      set
      {
        IDisplayElementProxy.getDisplayElementText(ProxyObject).setText(value);
      }
    }
  }
}
