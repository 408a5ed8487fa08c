/*
 * Supplies the driver's fixed identity through IDriverInformation. Every property returns a
 * literal, so each read gives the same values.
 */
namespace SSeriesDriverMetadata
{
    using Brimeto.Brasatec;

    internal class DriverInformation : IDriverInformation
    {
        public System.Guid UniqueId
        {
            // A new Guid is parsed on every read, but the copies compare equal by value.
            get { return new System.Guid("C1A86636-BE87-4B8D-A634-422E71548B4B"); }
        }

        public string DisplayName
        {
            get { return "C++ Brimeto SSeries Proxy Driver"; }
        }

        public string Version
        {
            // Same text as AssemblyConstants.FileVersion, kept as a separate literal, so change
            // both together.
            get { return "2018.0.0.0"; }
        }

        public string Copyright
        {
            get { return "Copyright (c) 2016, Brimeto Inc."; }
        }

        public string LicenseName
        {
            get { return "BrimetoSSeries"; }
        }
    }
}
