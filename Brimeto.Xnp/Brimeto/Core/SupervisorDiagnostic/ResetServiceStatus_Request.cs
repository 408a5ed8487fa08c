using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// Request with no parameters for function 3 on interface 254, with a timeout of 2.
    /// </summary>
    [Request]
    internal class ResetServiceStatus_Request : DeviceRequest<ResetServiceStatus_Request>
    {
        /// <summary>Func Id for ResetServiceStatus_Request</summary>
        public const byte Id = 3;
    
        /// <summary>
        /// driverId ResetServiceStatus FuncId 3
        /// </summary>
        public ResetServiceStatus_Request()
        {
        }
    
        /// <inheritdoc/>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } } 
    
        /// <summary>Gets the Func_Id for ResetServiceStatus_Request</summary>
        public override byte Func_Id { get { return Id; } } 
    
        /// <summary>Gets the Func_Name for ResetServiceStatus_Request</summary>
        public override string Func_Name { get { return "ResetServiceStatus"; } } 
    
        /// <inheritdoc/>
        public override byte Func_InterfaceId { get { return 254; } } 
    
        /// <inheritdoc/>
        public override TU16 DefaultTimeOut { get { return 2; } } 
    
        #region Serialization
        /// <summary>
        /// Packs the function parameters into a binary stream to transport across a remote or other connection.
        /// ResetServiceStatus - Resets the state variables of the supervisor service.
        /// </summary>
        public override void ToBinaryStream( BinaryWriter writer )
        {
        }

        /// <summary>
        /// UnPack the ResetServiceStatus hardware port Request into the function parameters
        /// </summary>
        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            // Nothing is read, because the request carries no parameters.
            try
            {
                #pragma warning disable 0219 //disable unused variable warning
    
                #pragma warning restore 0219
                // Always marked Complete, since there are no fields to parse.
                Parsed = ParsedStatus.Complete;
            }
            catch (Exception)
            {
                // Marks the object Failed and rethrows, to keep the shared message pattern.
                Parsed = ParsedStatus.Failed;
                throw;
            }
        }
        #endregion Serialization
        
    }

}
