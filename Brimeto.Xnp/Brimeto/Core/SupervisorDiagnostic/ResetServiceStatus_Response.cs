using System;
using System.IO;
using System.ComponentModel;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// Reply for function 3, with no payload; it only confirms the request was handled.
    /// </summary>
    [Response]
    internal class ResetServiceStatus_Response : DeviceResponse<ResetServiceStatus_Response>
    {
        /// <summary>Func Id for ResetServiceStatus_Response</summary>
        public const byte Id = 3;
    
        /// <summary>
        /// driverId ResetServiceStatus FuncId 3
        /// </summary>
        public ResetServiceStatus_Response()
        {
        }
    
        /// <inheritdoc/>
        [DefaultValue(false)]
        public override bool IsInternal { get { return false; } } 
    
        /// <summary>Gets the Func_Id for ResetServiceStatus_Response</summary>
        public override byte Func_Id { get { return Id; } } 
    
        /// <summary>Gets the Func_Name for ResetServiceStatus_Response</summary>
        public override string Func_Name { get { return "ResetServiceStatus"; } } 
    
        /// <inheritdoc/>
        public override byte Func_InterfaceId { get { return 254; } } 
    
        /// <inheritdoc/>
        public override TU16 DefaultTimeOut { get { return 2; } } 
    
        #region Serialization
        /// <summary>
        /// Packs the ResetServiceStatus Response into a binary stream to transport across a remote or other connection.
        /// ResetServiceStatus - Resets the state variables of the supervisor service.
        /// </summary>
        public override void ToBinaryStream( BinaryWriter writer )
        {
        }

        /// <summary>
        /// UnPack the ResetServiceStatus hardware port Response into the function parameters
        /// </summary>
        public override void ParseBinaryStream( BinaryReader reader, int count )
        {
            // The reply body is empty, so nothing is read.
            try
            {
                #pragma warning disable 0219 //disable unused variable warning
    
                #pragma warning restore 0219
                // Always Complete, because there are no fields.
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
