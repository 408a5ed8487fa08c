using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// Request with no parameters for function 1 on interface 254; Func_Id must equal Id.
    /// </summary>
    [Request]
    internal class AutoConfigMountedDevices_Request : DeviceRequest<AutoConfigMountedDevices_Request>
    {
        /// <summary>Func Id for AutoConfigMountedDevices_Request</summary>
        public const byte Id = 1;
    
        /// <summary>
        /// driverId AutoConfigMountedDevices FuncId 1
        /// </summary>
        public AutoConfigMountedDevices_Request()
        {
        }
    
        /// <inheritdoc/>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } } 
    
        /// <summary>Gets the Func_Id for AutoConfigMountedDevices_Request</summary>
        public override byte Func_Id { get { return Id; } } 
    
        /// <summary>Gets the Func_Name for AutoConfigMountedDevices_Request</summary>
        public override string Func_Name { get { return "AutoConfigMountedDevices"; } } 
    
        /// <inheritdoc/>
        public override byte Func_InterfaceId { get { return 254; } } 
    
        /// <inheritdoc/>
        public override TU16 DefaultTimeOut { get { return 2; } } 
    
        #region Serialization
        /// <summary>
        /// Packs the function parameters into a binary stream to transport across a remote or other connection.
        /// AutoConfigMountedDevices - Scans for new hardware devices and creates new IO bindings if needed.<para/>
        /// </summary>
        public override void ToBinaryStream( BinaryWriter writer )
        {
        }

        /// <summary>
        /// UnPack the AutoConfigMountedDevices hardware port Request into the function parameters
        /// </summary>
        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            // No bytes are read, so parsing always completes unless the base class throws.
            try
            {
                #pragma warning disable 0219 //disable unused variable warning
    
                #pragma warning restore 0219
                // A body with no parameters is always marked Complete, whatever count says.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Kept for the same Failed-then-rethrow pattern as the types that carry fields.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion Serialization
        
    }

}
