namespace Brimeto.Core.SupervisorDiagnostic
{
    /// <summary>
    /// Request for function 8 on interface 254; it carries a device type and a serial number.
    /// </summary>
    [Brimeto.Types.Request]
    internal class GetTransitionErrors_Request : Brimeto.Types.Devices.DeviceRequest<Brimeto.Core.SupervisorDiagnostic.GetTransitionErrors_Request>
    {
            #region Data Members
            /// <summary>
            /// Both fields start as new default instances, so a default request still serializes
            /// both of them.
            /// </summary>
            Brimeto.Types.TU8 deviceType_ = new Brimeto.Types.TU8();
			Brimeto.Types.TU32 deviceSerial_ = new Brimeto.Types.TU32();
            #endregion 

            #region Constructors 
            public GetTransitionErrors_Request()
            {}

            public GetTransitionErrors_Request(Brimeto.Types.TU8 deviceType,Brimeto.Types.TU32 deviceSerial)
            {
                // Both values are stored as given.
                deviceType_ = deviceType;deviceSerial_ = deviceSerial;
			}
            #endregion

            #region properties
            /// <summary>
            /// Unique id that identifies this function
            /// </summary>
            public const byte Id = (byte)8;

            public Brimeto.Types.TU8 DeviceType
            {
              get { return this.deviceType_; }
              set { this.deviceType_ = value;}
            }
            public Brimeto.Types.TU32 DeviceSerial
            {
              get { return this.deviceSerial_; }
              set { this.deviceSerial_ = value;}
            }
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
                 get{return 8;}
            }
            
            /// <summary>
            /// Func_Name to be assigned and supplied to implementor of Func_Name
            /// </summary>
            public override string Func_Name
            {
               get { return "GetTransitionErrors";}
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
                try
                {
			// The wire order is the TU8 type, then the TU32 serial.
			deviceType_.ToBinaryStream(writer);
		deviceSerial_.ToBinaryStream(writer);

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
                try
                {
			// The type must be read before the serial to match the write order; each read uses
			// that field's own width.
			Brimeto.Types.Globals.UnPack(reader, out deviceType_);
		Brimeto.Types.Globals.UnPack(reader, out deviceSerial_);


				// Complete is set only after both fields have been read.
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
