using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// Request with no parameters for function 4 on interface 254; its timeout of 20 is ten times
    /// the 2 used by the other requests here.
    /// </summary>
    [Request]
    internal class ReadAllOwire_Request : DeviceRequest<ReadAllOwire_Request>
    {
        /// <summary>Func Id for ReadAllOwire_Request</summary>
        public const byte Id = 4;
    
        /// <summary>
        /// driverId ReadAllOwire FuncId 4
        /// </summary>
        public ReadAllOwire_Request()
        {
        }
    
        /// <inheritdoc/>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } } 
    
        /// <summary>Gets the Func_Id for ReadAllOwire_Request</summary>
        public override byte Func_Id { get { return Id; } } 
    
        /// <summary>Gets the Func_Name for ReadAllOwire_Request</summary>
        public override string Func_Name { get { return "ReadAllOwire"; } } 
    
        /// <inheritdoc/>
        public override byte Func_InterfaceId { get { return 254; } } 
    
        /// <inheritdoc/>
        public override TU16 DefaultTimeOut { get { return 20; } } 
    
        #region Serialization
        /// <summary>
        /// Packs the function parameters into a binary stream to transport across a remote or other connection.
        /// </summary>
        public override void ToBinaryStream( BinaryWriter writer )
        {
        }

        /// <summary>
        /// UnPack the ReadAllOwire hardware port Request into the function parameters
        /// </summary>
        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            // No parameters are read for this request.
            try
            {
                #pragma warning disable 0219 //disable unused variable warning
    
                #pragma warning restore 0219
                // Always marked Complete, because the body is empty.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Marks the object Failed and rethrows on any exception.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion Serialization
        
    }

}
