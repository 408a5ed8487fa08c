using System;

namespace BuildInfo
{
	/// <summary>
	/// At most one instance per assembly, so the assembly carries a single build version.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
	internal class BuildVersionAttribute : Attribute
	{
		private string version;

		public string Version
		{
			get
			{
				return this.version;
			}
			private set
			{
				this.version = value;
			}
		}

		public BuildVersionAttribute(string version)
		{
			// Rejecting null means Version is never null once constructed, though an empty string
			// is still accepted.
			if (version == null)
			{
				throw new ArgumentNullException("version");
			}

			this.Version = version;
		}
	}

	internal static class AssemblyInfo
	{
		internal const string Company = "Brimeto Inc.";

		internal const string Product = "Brimeto Precision SDK";

		internal const string Copyright = "Copyright (c) 2016, Brimeto Inc.";

		internal const string Version = "2018.0.0.0";

		internal const string FileVersion = "2018.0.110.16416";
	}
}
