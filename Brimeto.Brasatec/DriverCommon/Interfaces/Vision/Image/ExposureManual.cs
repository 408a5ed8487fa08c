/*
 * A manual exposure time kept within bounds fixed at construction. The setter accepts values from
 * min to max inclusive. For example, with min 1 and max 100, both 100 and 1 are accepted, while
 * 100.5 throws ArgumentOutOfRangeException.
 */
using System;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image
{
	public class ExposureManual : IExposureManual
	{
		public ExposureType ExposureType
		{
			get { return ExposureType.Manual; }
		}

		public ExposureManual(double defaultMilliSeconds, double minExposureMilliseconds, double maxExposureMilliseconds)
		{
			MaxExposureMilliseconds = maxExposureMilliseconds;
			MinExposureMilliseconds = minExposureMilliseconds;
			// The default is written to the field, not through Milliseconds, so it is not checked
			// against the range.
			_milliseconds = defaultMilliSeconds;
		}

		public double MinExposureMilliseconds { get; private set; }

		public double MaxExposureMilliseconds { get; private set; }

		public double Milliseconds
		{
			get { return _milliseconds; }
			set
			{
				if (value < MinExposureMilliseconds)
					throw new ArgumentOutOfRangeException("value", "Milliseconds must not be smaller than min exposure milliseconds.");
				if (value > MaxExposureMilliseconds)
					throw new ArgumentOutOfRangeException("value", "Milliseconds must not be bigger than max exposure milli seconds.");
				_milliseconds = value;
			}
		}

		private double _milliseconds;
	}
}
