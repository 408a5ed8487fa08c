namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// Request for function 6 on interface 254, and it has no payload at all.
    /// </summary>
    [Brimeto.Types.Request]
    internal class VerifyMountedDevices_Request : Brimeto.Types.Devices.DeviceRequest<Brimeto.Core.SupervisorDiagnostic.VerifyMountedDevices_Request>
    {
            #region Data Members
            #endregion 

            #region Constructors 
            public VerifyMountedDevices_Request()
            {}
            #endregion

            #region properties
            /// <summary>
            /// Unique id that identifies this function
            /// </summary>
            public const byte Id = (byte)6;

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
                 get{return 6;}
            }
            
            /// <summary>
            /// Func_Name to be assigned and supplied to implementor of Func_Name
            /// </summary>
            public override string Func_Name
            {
               get { return "VerifyMountedDevices";}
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
                // This timeout is 2, whereas the one-wire functions 4 and 5 use 20.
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
                // Nothing is written, so the request body is zero bytes long.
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
                // No bytes are read, and count is ignored.
                try
                {
				// With no fields to read, parsing always reports Complete.
				Parsed = Brimeto.Types.ParsedStatus.Complete;

                }
                catch (System.Exception )
                {
                    Parsed = Brimeto.Types.ParsedStatus.Failed;
                    throw;
                }
            }
			#endregion
    }
}
