using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// Request with no parameters for function 2 on interface 254; the result comes back in
    /// CheckLockedOperatingSystem_Response.
    /// </summary>
    [Request]
    internal class CheckLockedOperatingSystem_Request : DeviceRequest<CheckLockedOperatingSystem_Request>
    {
        /// <summary>Func Id for CheckLockedOperatingSystem_Request</summary>
        public const byte Id = 2;
    
        /// <summary>
        /// driverId CheckLockedOperatingSystem FuncId 2
        /// </summary>
        public CheckLockedOperatingSystem_Request()
        {
        }
    
        /// <inheritdoc/>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } } 
    
        /// <summary>Gets the Func_Id for CheckLockedOperatingSystem_Request</summary>
        public override byte Func_Id { get { return Id; } } 
    
        /// <summary>Gets the Func_Name for CheckLockedOperatingSystem_Request</summary>
        public override string Func_Name { get { return "CheckLockedOperatingSystem"; } } 
    
        /// <inheritdoc/>
        public override byte Func_InterfaceId { get { return 254; } } 
    
        /// <inheritdoc/>
        public override TU16 DefaultTimeOut { get { return 2; } } 
    
        #region Serialization
        /// <summary>
        /// Packs the function parameters into a binary stream to transport across a remote or other connection.
        /// CheckLockedOperatingSystem - Returns true if the operating system is currently locked for upgrade or maintenance purposes.
        /// </summary>
        public override void ToBinaryStream( BinaryWriter writer )
        {
        }

        /// <summary>
        /// UnPack the CheckLockedOperatingSystem hardware port Request into the function parameters
        /// </summary>
        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            // The request body is empty, so nothing is read from the reader.
            try
            {
                #pragma warning disable 0219 //disable unused variable warning
    
                #pragma warning restore 0219
                // Always Complete, because there is nothing that can fail to parse.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Same failure handling as the other messages: mark Failed, then rethrow.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion Serialization
        
    }

}
