namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// Request for function 7 on interface 254, and it has no payload.
    /// </summary>
    [Brimeto.Types.Request]
    internal class GetProtocolVersions_Request : Brimeto.Types.Devices.DeviceRequest<Brimeto.Core.SupervisorDiagnostic.GetProtocolVersions_Request>
    {
            #region Data Members
            #endregion 

            #region Constructors 
            public GetProtocolVersions_Request()
            {}
            #endregion

            #region properties
            /// <summary>
            /// Unique id that identifies this function
            /// </summary>
            public const byte Id = (byte)7;

            /// <summary>
            /// Indicator for whether this function is "internal only"
            /// </summary>
            [System.ComponentModel.DefaultValue(false)]
            public override bool IsInternal
            {
                get { return false; }
            }

            /// <summary>
            /// Unique id that identifies this function
            /// </summary>
            public override  byte Func_Id
            {
                 get{return 7;}
            }
            
            /// <summary>
            /// Func_Name to be assigned and supplied to implementor of Func_Name
            /// </summary>
            public override string Func_Name
            {
               get { return "GetProtocolVersions";}
            }
            
            /// <summary>
            /// Func_InterfaceId to be assigned to this function.  
            /// </summary>
            public override byte Func_InterfaceId
            {
                get{ return 254;}
            }
            
            /// <summary>
            /// Default TimeOut
            /// </summary>
            public override Brimeto.Types.TU16 DefaultTimeOut
            {
                // The default timeout is 2.
                get{return 2;}
            }
            #endregion

            #region FunctionMethods
            /// <summary>
            /// Serialize this packet to a binary stream
            /// </summary>
            /// <param name="writer">The binary writer associated with the stream</param>
            public override void ToBinaryStream(System.IO.BinaryWriter writer)
            {
                // Nothing is written, so the request body is empty.
                try
                {
    
                }
                catch (System.Exception )
                {   throw;  }
            }


            /// <summary>
            /// Construct a command object given an incoming binary data stream
            /// and the number of bytes to process
            /// </summary>
            /// <param name="reader">Binary reader for incoming stream</param>
            /// <param name="count">count of "length" of bytes received in binary stream.</param>
            public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
            {
                // No bytes are consumed, and count is not checked.
                try
                {
				// With no fields to read, parsing always reports Complete.
				Parsed = Brimeto.Types.ParsedStatus.Complete;

                }
                catch (System.Exception )
                {
                    // The status is marked Failed before the exception is rethrown.
                    Parsed = Brimeto.Types.ParsedStatus.Failed;
                    throw;
                }
            }
			#endregion
    }
}
