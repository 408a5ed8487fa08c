namespace Brimeto.Geodetic.Math
{

	//! <summary>
	//! Math provides a small matrix toolkit.
	//! <para></para>
	//! <para>Also provides a <see cref="DoubleComparer"/> to compare doubles based
	//! on a given allowed precision. For large numbers, <see cref="DoubleComparer.Equals(double, double, double)"/>
	//! is appropriate. For quantities that are about 1.0--much smaller than the
	//! double epsilon of 10^(-15)--it is best to specify an allowed number of
	//! significant digits. See <see cref="DoubleComparer.Equals(double, double, DoubleComparer.SignificantDigits, double)"/>
	//! </para>
	//! </summary>

	public class NamespaceDoc
	{}
}
