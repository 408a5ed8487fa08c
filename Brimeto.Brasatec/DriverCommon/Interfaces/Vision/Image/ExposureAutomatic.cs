/*
 * An exposure setting with no values; it only reports its type as Automatic.
 */
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Vision.Image
{
	public class ExposureAutomatic : IExposureAutomatic
	{
		public ExposureType ExposureType
		{
			get { return ExposureType.Automatic; }
		}
	}
}
