using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// Reply for function 1 on interface 254, with no payload; the request and reply share Id, name
    /// and timeout.
    /// </summary>
    [Response]
    internal class AutoConfigMountedDevices_Response : DeviceResponse<AutoConfigMountedDevices_Response>
    {
        /// <summary>Func Id for AutoConfigMountedDevices_Response</summary>
        public const byte Id = 1;
    
        /// <summary>
        /// driverId AutoConfigMountedDevices FuncId 1
        /// </summary>
        public AutoConfigMountedDevices_Response()
        {
        }
    
        /// <inheritdoc/>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } } 
    
        /// <summary>Gets the Func_Id for AutoConfigMountedDevices_Response</summary>
        public override byte Func_Id { get { return Id; } } 
    
        /// <summary>Gets the Func_Name for AutoConfigMountedDevices_Response</summary>
        public override string Func_Name { get { return "AutoConfigMountedDevices"; } } 
    
        /// <inheritdoc/>
        public override byte Func_InterfaceId { get { return 254; } } 
    
        /// <inheritdoc/>
        public override TU16 DefaultTimeOut { get { return 2; } } 
    
        #region Serialization
        /// <summary>
        /// Packs the AutoConfigMountedDevices Response into a binary stream to transport across a remote or other connection.
        /// AutoConfigMountedDevices - Scans for new hardware devices and creates new IO bindings if needed.<para/>
        /// </summary>
        public override void ToBinaryStream( BinaryWriter writer )
        {
        }

        /// <summary>
        /// UnPack the AutoConfigMountedDevices hardware port Response into the function parameters
        /// </summary>
        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            // Nothing is read, so the reply carries no result and only its arrival can be
            // observed.
            try
            {
                #pragma warning disable 0219 //disable unused variable warning
    
                #pragma warning restore 0219
                // Always marked Complete, because there are no fields to fill.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // On any exception Parsed becomes Failed and the exception is rethrown.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion Serialization
        
    }

}
