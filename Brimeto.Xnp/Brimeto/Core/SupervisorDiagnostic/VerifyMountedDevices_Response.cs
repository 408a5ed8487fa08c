/*
 * Holds the response for function 6 on interface 254 as four arrays: two MissingInfo lists,
 * incorrect MountedDeviceV2 entries and incorrect LocalProcessInfo entries. ToBinaryStream writes
 * the four arrays in a fixed order, and ParseBinaryStream reads them back in that same order.
 * ParseBinaryStream then sets Parsed to Complete, or to Failed before rethrowing. The typed
 * properties convert between plain arrays and the TArray fields by cast.
 */
namespace Brimeto.Core.SupervisorDiagnostic
{
    [Brimeto.Types.Response]
    internal class VerifyMountedDevices_Response : Brimeto.Types.Devices.DeviceResponse<Brimeto.Core.SupervisorDiagnostic.VerifyMountedDevices_Response>
    {
            #region Data Members
            /// <summary>
            /// Each field starts as an empty TArray, so ToBinaryStream on a default-constructed
            /// response has an object to call for every field.
            /// </summary>
            Brimeto.Types.TArray<MissingInfo> missingMounted_ = new Brimeto.Types.TArray<MissingInfo>();
			Brimeto.Types.TArray<MissingInfo> missingDevice_ = new Brimeto.Types.TArray<MissingInfo>();
			Brimeto.Types.TArray<Brimeto.Core.CommonTypes.MountedDeviceV2> incorrectMountedDevices_ = new Brimeto.Types.TArray<Brimeto.Core.CommonTypes.MountedDeviceV2>();
			Brimeto.Types.TArray<Brimeto.Core.Supervisor.LocalProcessInfo> incorrectLocalProcessInfo_ = new Brimeto.Types.TArray<Brimeto.Core.Supervisor.LocalProcessInfo>();
            #endregion 

            #region Constructors 
            public VerifyMountedDevices_Response()
            {}

            /// <summary>
            /// The arguments are stored as given, with no null check, so a null argument only
            /// surfaces when ToBinaryStream or a getter uses that field.
            /// </summary>
            public VerifyMountedDevices_Response(Brimeto.Types.TArray<MissingInfo> missingMounted,Brimeto.Types.TArray<MissingInfo> missingDevice,Brimeto.Types.TArray<Brimeto.Core.CommonTypes.MountedDeviceV2> incorrectMountedDevices,Brimeto.Types.TArray<Brimeto.Core.Supervisor.LocalProcessInfo> incorrectLocalProcessInfo)
            {
                missingMounted_ = missingMounted;missingDevice_ = missingDevice;incorrectMountedDevices_ = incorrectMountedDevices;incorrectLocalProcessInfo_ = incorrectLocalProcessInfo;
			}
            #endregion

            #region properties
            /// <summary>
            /// Unique id that identifies this function
            /// </summary>
            public const byte Id = (byte)6;

            /// <summary>
            /// The getter and setter rely on the casts that TArray defines to and from plain
            /// arrays; assigning a new array replaces the whole field.
            /// </summary>
            public MissingInfo[] MissingMounted
            {
              get { return (MissingInfo[])this.missingMounted_; }
              set { this.missingMounted_ = (Brimeto.Types.TArray<MissingInfo>)value;}
            }
            public MissingInfo[] MissingDevice
            {
              get { return (MissingInfo[])this.missingDevice_; }
              set { this.missingDevice_ = (Brimeto.Types.TArray<MissingInfo>)value;}
            }
            public Brimeto.Core.CommonTypes.MountedDeviceV2[] IncorrectMountedDevices
            {
              get { return (Brimeto.Core.CommonTypes.MountedDeviceV2[])this.incorrectMountedDevices_; }
              set { this.incorrectMountedDevices_ = (Brimeto.Types.TArray<Brimeto.Core.CommonTypes.MountedDeviceV2>)value;}
            }
            public Brimeto.Core.Supervisor.LocalProcessInfo[] IncorrectLocalProcessInfo
            {
              get { return (Brimeto.Core.Supervisor.LocalProcessInfo[])this.incorrectLocalProcessInfo_; }
              set { this.incorrectLocalProcessInfo_ = (Brimeto.Types.TArray<Brimeto.Core.Supervisor.LocalProcessInfo>)value;}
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
                 // Keep this equal to the Id constant and to VerifyMountedDevices_Request, which
                 // uses the same id 6, name and interface 254.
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
                // The catch only rethrows, so any writer exception reaches the caller unchanged.
                try
                {
			// This write order is the wire layout and must stay identical to the UnPack order in
			// ParseBinaryStream, or every field after a mismatch is read from the wrong bytes.
			missingMounted_.ToBinaryStream(writer);
		missingDevice_.ToBinaryStream(writer);
		incorrectMountedDevices_.ToBinaryStream(writer);
		incorrectLocalProcessInfo_.ToBinaryStream(writer);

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
                // The count argument is not used; each UnPack call consumes only as many bytes as
                // its own type needs.
                try
                {
			Brimeto.Types.Globals.UnPack(reader, out missingMounted_);
		Brimeto.Types.Globals.UnPack(reader, out missingDevice_);
		Brimeto.Types.Globals.UnPack(reader, out incorrectMountedDevices_);
		Brimeto.Types.Globals.UnPack(reader, out incorrectLocalProcessInfo_);


				// Complete is set only after all four arrays unpack. If a later UnPack throws,
				// fields unpacked before it keep their new values.
				Parsed = Brimeto.Types.ParsedStatus.Complete;

                }
                catch (System.Exception )
                {
                    // The status is recorded before rethrowing, so the caller gets both the Failed
                    // flag and the original exception.
                    Parsed = Brimeto.Types.ParsedStatus.Failed;
                    throw;
                }
            }
			#endregion
    }
}
