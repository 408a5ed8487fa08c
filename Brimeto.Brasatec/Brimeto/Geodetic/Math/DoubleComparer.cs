using System;

namespace Brimeto.Geodetic.Math
{
	public class DoubleComparer
	{
		public enum SignificantDigits
			// 'Significant digits' refers to significant digits within the mantissa.
			//
			// The maximum range is 1 to 15, since that's the range of double-precision accuracy
		{
			_1=1,
			_2=2,
			_3=3,
			_4=4,
			_5=5,
			_6=6,
			_7=7,
			_8=8,
			_9=9,
			_10=10,
			_11=11,
			_12=12,
			_13=13,
			_14=14,
			_15=15
		}

		private enum Special
		{
			NumericallyNotEqual,
			NotSpecial
		}

		private static Special CheckForSpecialNumbers(double lhs, double rhs, bool ifBothAreNanOrBothAreInfinity, out bool retVal)
		{
			// returns Special.NotSpecial (retVal == false) if both are numbers
			// otherwise returns Special.NumericallyNotEqual, and retVal is:
			//   false if one number is NaN or Inf and the other isn't
			//   ifBothAreNanOrBothAreInfinity if both are NaN or both are the same infinity
			//   false otherwise

			bool lhsIsSpecial = double.IsNaN(lhs) || double.IsNegativeInfinity(lhs) || double.IsPositiveInfinity(lhs);
			bool rhsIsSpecial = double.IsNaN(rhs) || double.IsNegativeInfinity(rhs) || double.IsPositiveInfinity(rhs);

			// if neither lhs nor rhs is special
			if( !lhsIsSpecial && !rhsIsSpecial)
			{
				retVal = false;
				return Special.NotSpecial;
			}

			// if lhs is special but rhs isn't, not equal
			if( lhsIsSpecial && !rhsIsSpecial || !lhsIsSpecial && rhsIsSpecial)
			{
				retVal = false;
				return Special.NumericallyNotEqual;
			}


			// If lhs and rhs are nans or infinities, results depends on
			// ifBothAreNanorBothAreInfinity. If we get here, we know both
			// of them are a NaN or Inf

			retVal = false;

			if (double.IsNaN(lhs) && double.IsNaN(rhs))
				retVal = ifBothAreNanOrBothAreInfinity;
			if (double.IsNegativeInfinity(lhs) && double.IsNegativeInfinity(rhs))
				retVal = ifBothAreNanOrBothAreInfinity;
			if (double.IsPositiveInfinity(lhs) && double.IsPositiveInfinity(rhs))
				retVal = ifBothAreNanOrBothAreInfinity;

			return Special.NumericallyNotEqual;
		}

		/// <summary>
		/// Returns true for two NaNs or two equal infinities, unlike ==; a negative prc throws,
		/// zero demands exact equality.
		/// </summary>
		public static bool Equals(double lhs, double rhs, double prc)
			// prc is the absolute precision against which to compare lhs and rhs
		{
			if( prc < 0)
				throw new ArgumentException();

			bool specialReturnVal;
			if (CheckForSpecialNumbers(lhs, rhs, true, out specialReturnVal) != Special.NotSpecial)
			{
				return specialReturnVal;
			}

			return System.Math.Abs(lhs-rhs) <= prc;
		}

		/// <summary>
		/// Splits a value into a signed mantissa in [1,10) and a base-10 exponent, e.g. -2500 gives
		/// -2.5 and 3. Zero gives 0 and 0; NaN gives exponent int.MaxValue; infinities keep their
		/// sign in the mantissa with exponent 0.
		/// </summary>
		public static void MantissaExponent(double _val, out double mantissa, out int exponent)
		{
			if (_val == 0)
				{
					mantissa = exponent = 0;
					return;
				}

			if (double.IsNaN(_val))
			{
				mantissa = double.NaN;
				exponent = int.MaxValue;
				return;
			}

			if (double.IsNegativeInfinity(_val))
			{
				mantissa = double.NegativeInfinity;
				exponent = 0;
				return;
			}

			if( double.IsPositiveInfinity(_val))
			{
				mantissa = double.PositiveInfinity;
				exponent = 0;
				return;
			}

			double m;
			double logOfAbsVal;

			double absVal = System.Math.Abs(_val);

			logOfAbsVal = System.Math.Log10(absVal);
			exponent = (int)(System.Math.Floor(logOfAbsVal));
			// Log10 can land just below an integer, so the mantissa may come out slightly off the
			// [1,10) range.
			m = absVal / System.Math.Pow(10, exponent);

			if(_val < 0 )
				m *= -1;

			mantissa = m;
		}

		public static bool Equals(double lhs, double rhs, SignificantDigits significantDigits, double smallNumberPrecision)
			// The mantissas of lhs and rhs, scaled to the larger of the two exponents,
			// are compared against 10^-(significantDigits-1). If they differ by more,
			// smallNumberPrecision (also known as epsilon) comes into play: then we
			// compare |lhs-rhs| <= smallNumberPrecision.
		{
			bool specialReturnVal;
			if (CheckForSpecialNumbers(lhs, rhs, true, out specialReturnVal) != Special.NotSpecial)
			{
				return specialReturnVal;
			}

			double mantissa1, mantissa2;
			int exponent1, exponent2;

			MantissaExponent(rhs, out mantissa2, out exponent2);
			MantissaExponent(lhs, out mantissa1, out exponent1);

			// Only the smaller-exponent mantissa is scaled down, so both are expressed against the
			// larger exponent.
			if( exponent1 < exponent2)
			{
				mantissa1 *= System.Math.Pow(10, exponent1-exponent2);
			}

			if( exponent2 < exponent1)
			{
				mantissa2 *= System.Math.Pow(10, exponent2-exponent1);
			}

			// With 3 digits the limit is 0.01: 123.4 and 123.5 give mantissas 1.234 and 1.235,
			// equal; 1.23 and 1.25 differ by 0.02, not equal.
			double limit = System.Math.Pow(10, -((int)significantDigits-1));

			if( System.Math.Abs(mantissa1-mantissa2) <= limit )
			{
				return true;
			}

			// Fallback for values near zero, where tiny absolute differences give large mantissa
			// differences.
			return System.Math.Abs(lhs-rhs) <= smallNumberPrecision;
		}
	}
}
