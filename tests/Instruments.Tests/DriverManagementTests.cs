using System;
using System.Linq;
using System.Reflection;
using System.Reflection.Emit;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Core;
using Brimeto.Brasatec.DriverManagement;
using Xunit;

namespace Instruments.Tests
{
    /// <summary>
    /// The driver management (DriverManagerBase) through the DriverManager, whose licensing client always refuses: no license
    /// exists here, so every driver that needs one is refused. The driver assemblies are made in
    /// memory.
    /// </summary>
    public class DriverManagementTests
    {
        private static readonly Version SdkVersion = typeof(ISensor).Assembly.GetName().Version;

        /// <summary>
        /// xUnit builds a new instance of this class for every test, so each test registers against
        /// a fresh manager.
        /// </summary>
        private readonly DriverManager _manager = new DriverManager(new Isv());

        [Fact]
        public void DriverNeedingLicenseIsRefusedWithoutLicense()
        {
            // Version and information type are both valid, so the license check is what refuses
            // this assembly. Its message names the driver's DisplayName.
            var ex = Assert.Throws<LicenseException>(() => _manager.RegisterDriverAssembly(Emit(SdkVersion, typeof(TestInformation))));
            Assert.Equal("No license found for driver Licensed test driver", ex.Message);
        }

        [Theory]
        [InlineData(false, null, "does not contain any driver")]
        [InlineData(false, typeof(InformationWithoutPublicConstructor), "has no default constructor")]
        [InlineData(true, typeof(TestInformation), "Version does not match")]
        public void RegistrationRefusesInvalidDriverAssembly(bool otherVersion, Type information, string error)
        {
            // Only the version differs between the last case and a valid driver, so the version
            // comparison alone has to reject it.
            var assembly = Emit(otherVersion ? new Version(1, 0, 0, 0) : SdkVersion, information);

            var ex = Assert.Throws<InvalidDriverException>(() => _manager.RegisterDriverAssembly(assembly));
            Assert.Contains(error, ex.Message);
        }

        /// <summary>
        /// A driver assembly with one type, marked [SensorDriver] when information is given.
        /// </summary>
        private static Assembly Emit(Version version, Type information)
        {
            // A new Guid in every name keeps the assemblies emitted by different tests from
            // sharing a name.
            var name = new AssemblyName("Driver" + Guid.NewGuid().ToString("N")) { Version = version };
            // Run access only: the assembly exists in memory and is never saved.
            var assembly = AssemblyBuilder.DefineDynamicAssembly(name, AssemblyBuilderAccess.Run);
            var type = assembly.DefineDynamicModule(name.Name).DefineType("Driver", TypeAttributes.Public);
            if (information != null)
            {
                // Uses the attribute constructor that takes the information type.
                type.SetCustomAttribute(new CustomAttributeBuilder(typeof(SensorDriverAttribute).GetConstructor(new[] { typeof(Type) }), new object[] { information }));
            }

            // The type is incomplete until CreateType runs, and the manager could not inspect it
            // through the assembly.
            type.CreateType();
            return assembly;
        }

        private class Isv : IIsvDetails
        {
            public string IsvName => "Tests";
            public string ApplicationId => "0b7f3f4e-51c2-4d7a-9a0e-6f0c1d2e3a4b";
        }

        public class TestInformation : IDriverInformation
        {
            public Guid UniqueId => new Guid("6a1d8b8e-2f0c-4e43-9b6a-0d7e5c3f1a22");
            public string DisplayName => "Licensed test driver";
            public string Version => "2018.0.0.0";
            public string Copyright => string.Empty;
            public string LicenseName => "BrimetoMockTS";
        }

        /// <summary>
        /// Its only constructor is private, so the manager cannot create it and reports the missing
        /// default constructor. Everything else is inherited from the valid information.
        /// </summary>
        public class InformationWithoutPublicConstructor : TestInformation
        {
            private InformationWithoutPublicConstructor()
            {
            }
        }
    }
}
