/*
 * Returns fixed identity values for the driver; each property builds its value anew on every read,
 * but the values never change.
 */
using System;
using Brimeto.Brasatec;

namespace Adapters
{
    class MockDriverInformation : IDriverInformation
    {
        public Guid UniqueId => new Guid("417B2C75-BAB1-42b8-B20C-876DBE1903EC");

        public string DisplayName => "Brimeto Mock Total Station";

        public string Version => "2018.0.0.0";

        public string Copyright => "Copyright (c) 2016, Brimeto Inc.";

        public string LicenseName => "BrimetoMockTS";
    }
}
