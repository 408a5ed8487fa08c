/*
 * Declares an empty public TorvaDorScanner class with no members.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {
public class TorvaDorScanner {
}

}
