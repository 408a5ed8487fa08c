using Brimeto.Brasatec;

namespace App
{
    using System;
    using Brimeto.Brasatec;
    using Brimeto.Brasatec.Driver.MockBase;
    using Brimeto.Brasatec.Driver.MockBase.Features;
    
    ///<summary>
    ///Contains information about the mock GNSS driver.
    ///</summary>
    internal class DriverInformation : IDriverInformation
    {
        ///<summary>
        ///Gets the unique identifier of the driver.
        ///</summary>
        public Guid UniqueId
        {
            // The identifier must stay constant across builds; a new Guid on each call still holds
            // the same value.
            get { return new Guid("12326F74-615E-444f-B900-ACCBE3F4EF98"); }
        }
        ///<summary>
        ///Gets the display name of the mock GNSS driver.
        ///</summary>
        public string DisplayName
        {
            get { return "Brimeto Mock Gnss"; }
        }
        ///<summary>
        ///Gets the version of the driver.
        ///</summary>
        public string Version
        {
            get { return "2018.0.0.0"; }
        }
        ///<summary>
        ///Gets the copyright of the driver.
        ///</summary>
        public string Copyright
        {
            get { return "Copyright (c) 2016, Brimeto Inc."; }
        }
        ///<summary>
        ///Gets the name of the license for use of the driver.
        ///</summary>
        public string LicenseName
        {
            // The licence name is the key looked up when licensing the driver, so renaming it can
            // break licence checks.
            get { return "BrimetoMockGnss"; }
        }
    }
}
