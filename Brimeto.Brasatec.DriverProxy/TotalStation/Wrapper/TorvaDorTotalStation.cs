/*
 * Empty class with only a parameterless constructor and no state.
 */
namespace Brimeto.Brasatec.DriverProxy.TotalStation.Wrapper {
public class TorvaDorTotalStation {
  public TorvaDorTotalStation() {
  }
}

}
