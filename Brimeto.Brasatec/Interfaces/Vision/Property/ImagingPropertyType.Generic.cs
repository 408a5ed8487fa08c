/*
 * A typed imaging property key; ToString returns the given name, and the type argument ties the
 * key to a property interface.
 */
namespace Brimeto.Brasatec.Interfaces.Vision.Property
{
	public class ImagingPropertyType<TImagingProperty> : ImagingPropertyType
		where TImagingProperty : IImagingProperty
	{
		private readonly string _name;

		public ImagingPropertyType(string name)
		{
			_name = name;
		}

		public override string ToString()
		{
			return _name;
		}
	}
}
