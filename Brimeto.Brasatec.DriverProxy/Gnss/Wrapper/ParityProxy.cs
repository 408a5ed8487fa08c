/*
 * Serial parity settings: none, odd and even, numbered 0 to 2.
 */
namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
  public enum ParityProxy
  {
    Parity_None = 0,
    Parity_Odd = 1,
    Parity_Even = 2
  }
}
