/*
 * Stamps an assembly with a single build date string, stored unparsed; null is rejected and Date
 * can be set only at construction.
 */
using System;

namespace BuildInformation
{
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
	internal class BuildDateAttribute : Attribute
	{
		private string _dDate;

		public BuildDateAttribute(string dDate)
		{
			if (dDate == null)
				throw new ArgumentNullException("version");

			Date = dDate;
		}

		public string Date
		{
			get { return _dDate; }
			private set { _dDate = value; }
		}
	}
}
