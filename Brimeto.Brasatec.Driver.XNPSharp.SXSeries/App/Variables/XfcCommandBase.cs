using System;
using System.ComponentModel;
using Brimeto.Core.DeviceCommon;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
    #region ReqFunctions

    /// <summary>
    /// Request : 'Reset'
    /// </summary>
    [Request()]
    internal class ResetRequest : DeviceRequest<ResetRequest>
    {
        /// <summary>
        /// Defines the reset command id as 2
        /// </summary>
        public const byte ResetCommandId = 0x02;


        /// <summary>
        /// Initializes a new instance of the <see cref="ResetRequest"/> class.
        /// </summary>
        public ResetRequest()
        {

        }

        /// <summary>
        /// Gets a value indicating whether this instance is internal.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is internal; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Get the 'Reset' function unique key.
        /// </summary>
        /// <value>
        /// The func_ id.
        /// </value>
        public override byte Func_Id
        {
            get
            {
                // The id 0x02 must match ResetResponse.ResetCommandId so that the response can be
                // paired with this request.
                return ResetCommandId;
            }
        }

        /// <summary>
        /// Get the 'Reset' function name.
        /// </summary>
        /// <value>
        /// The func_ name.
        /// </value>
        public override string Func_Name
        {
            get
            {
                return "Reset";
            }
        }

        /// <summary>
        /// Get the 'Reset' function interface id.
        /// </summary>
        /// <value>
        /// The func_ interface id.
        /// </value>

        public override byte Func_InterfaceId
        {
            get
            {
                // Every function in this block reports interface 19. Together with Func_Id, this
                // is what tells the functions apart.
                return 19;
            }
        }

        /// <summary>
        /// Gets the default time out of the request.
        /// </summary>
        /// <value>
        /// The default time out.
        /// </value>
        public override TU16 DefaultTimeOut
        {
            get
            {
                // Zero is returned here the same way as for every other function except
                // ClearFlashSectors.
                return (TU16)0;
            }
        }

        /// <summary>
        /// To the binary stream.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Parses the binary stream.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="count">The count.</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // This function has no payload, so the parse succeeds without reading anything and
                // the stream is left where it was.
                Parsed = ParsedStatus.Success;
            }
            catch (System.Exception ex)
            {
                // Error is recorded before the rethrow, but with no reads in the try block, this
                // path only runs if setting Parsed itself throws.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>
    /// The response for function 'Reset'.
    /// </summary>
    /// <seealso cref="Brimeto.Types.ResponseAttribute" />
    [Response()]
    internal class ResetResponse : DeviceResponse<ResetResponse>
    {
        /// <summary>
        /// Defines the reset command id as 2
        /// </summary>
        public const byte ResetCommandId = 0x02;


        /// <summary>
        /// Initializes a new instance of the <see cref="ResetResponse"/> class.
        /// </summary>
        public ResetResponse()
        {

        }

        /// <summary>
        /// Gets a value indicating whether this instance is internal.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is internal; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Get the 'Reset' function unique key.
        /// </summary>
        /// <value>
        /// The func_ id.
        /// </value>
        public override byte Func_Id
        {
            get
            {
                // This is the same id as ResetRequest, so both sides of the Reset exchange share
                // one key.
                return ResetCommandId;
            }
        }

        /// <summary>
        /// Get the 'Reset' function name.
        /// </summary>
        /// <value>
        /// The func_ name.
        /// </value>
        public override string Func_Name
        {
            get
            {
                return "Reset";
            }
        }

        /// <summary>
        /// Get the 'Reset' function interface id.
        /// </summary>
        /// <value>
        /// The func_ interface id.
        /// </value>

        public override byte Func_InterfaceId
        {
            get
            {
                return 19;
            }
        }

        /// <summary>
        /// Gets the default time out of the response.
        /// </summary>
        /// <value>
        /// The default time out.
        /// </value>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return (TU16)0;
            }
        }

        /// <summary>
        /// To the binary stream.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Parses the binary stream.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="count">The count.</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Success;
            }
            catch (System.Exception ex)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>
    /// Request : 'DeleteActiveFlashAreaAndReset'
    /// </summary>
    /// <seealso cref="Brimeto.Types.Devices.DeviceRequest{DeleteActiveFlashAreaAndResetRequest}" />
    [Request()]
    internal class DeleteActiveFlashAreaAndResetRequest : DeviceRequest<DeleteActiveFlashAreaAndResetRequest>
    {
        /// <summary>
        /// Defines the delete active flash area and reset command id as 3
        /// </summary>
        public const byte DeleteActiveFlashAreaAndResetCommandId = 0x03;


        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteActiveFlashAreaAndResetRequest"/> class.
        /// </summary>
        public DeleteActiveFlashAreaAndResetRequest()
        {

        }

        /// <summary>
        /// Gets a value indicating whether this instance is internal.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is internal; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Get the 'DeleteActiveFlashAreaAndReset' function unique key.
        /// </summary>
        /// <value>
        /// The func_ id.
        /// </value>
        public override byte Func_Id
        {
            get
            {
                // The id 0x03 is shared with DeleteActiveFlashAreaAndResetResponse.
                return DeleteActiveFlashAreaAndResetCommandId;
            }
        }

        /// <summary>
        /// Get the 'DeleteActiveFlashAreaAndReset' function name.
        /// </summary>
        /// <value>
        /// The func_ name.
        /// </value>
        public override string Func_Name
        {
            get
            {
                return "DeleteActiveFlashAreaAndReset";
            }
        }

        /// <summary>
        /// Get the 'DeleteActiveFlashAreaAndReset' function interface id.
        /// </summary>
        /// <value>
        /// The func_ interface id.
        /// </value>

        public override byte Func_InterfaceId
        {
            get
            {
                return 19;
            }
        }

        /// <summary>
        /// Gets the default time out of the request.
        /// </summary>
        /// <value>
        /// The default time out.
        /// </value>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return (TU16)0;
            }
        }

        /// <summary>
        /// To the binary stream.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Parses the binary stream.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="count">The count.</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // This request carries no parameters, so parsing only records success.
                Parsed = ParsedStatus.Success;
            }
            catch (System.Exception ex)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>
    /// The response for function 'DeleteActiveFlashAreaAndReset'.
    /// </summary>
    /// <seealso cref="Brimeto.Types.ResponseAttribute" />
    [Response()]
    internal class DeleteActiveFlashAreaAndResetResponse : DeviceResponse<DeleteActiveFlashAreaAndResetResponse>
    {
        /// <summary>
        /// Defines the delete active flash area and reset command id as 3
        /// </summary>
        public const byte DeleteActiveFlashAreaAndResetCommandId = 0x03;


        /// <summary>
        /// Initializes a new instance of the <see cref="DeleteActiveFlashAreaAndResetResponse"/> class.
        /// </summary>
        public DeleteActiveFlashAreaAndResetResponse()
        {

        }

        /// <summary>
        /// Gets a value indicating whether this instance is internal.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is internal; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Get the 'DeleteActiveFlashAreaAndReset' function unique key.
        /// </summary>
        /// <value>
        /// The func_ id.
        /// </value>
        public override byte Func_Id
        {
            get
            {
                return DeleteActiveFlashAreaAndResetCommandId;
            }
        }

        /// <summary>
        /// Get the 'DeleteActiveFlashAreaAndReset' function name.
        /// </summary>
        /// <value>
        /// The func_ name.
        /// </value>
        public override string Func_Name
        {
            get
            {
                return "DeleteActiveFlashAreaAndReset";
            }
        }

        /// <summary>
        /// Get the 'DeleteActiveFlashAreaAndReset' function interface id.
        /// </summary>
        /// <value>
        /// The func_ interface id.
        /// </value>

        public override byte Func_InterfaceId
        {
            get
            {
                return 19;
            }
        }

        /// <summary>
        /// Gets the default time out of the response.
        /// </summary>
        /// <value>
        /// The default time out.
        /// </value>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return (TU16)0;
            }
        }

        /// <summary>
        /// To the binary stream.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Parses the binary stream.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="count">The count.</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Success;
            }
            catch (System.Exception ex)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>
    /// Request : 'StartFlashRw'
    /// </summary>
    /// <seealso cref="Brimeto.Types.Devices.DeviceRequest{StartFlashRwRequest}" />
    [Request()]
    internal class StartFlashRwRequest : DeviceRequest<StartFlashRwRequest>
    {
        /// <summary>
        /// Defines the start flash read/write command id as 4
        /// </summary>
        public const byte StartFlashRwCommandId = 0x04;


        /// <summary>
        /// needed parameter Mode
        /// </summary>
        private RequestMode mMode;

        /// <summary>
        /// needed parameter EnabledFlag
        /// </summary>
        private TBool mEnabledFlag;

        /// <summary>
        /// Initializes a new instance of the <see cref="StartFlashRwRequest"/> class.
        /// </summary>
        public StartFlashRwRequest()
        {
            // The default mode and an empty flag give a request that can be serialized before the
            // caller sets any fields.
            this.mMode = RequestMode.Default;
            this.mEnabledFlag = new TBool{};
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StartFlashRwRequest"/> class.
        /// </summary>
        public StartFlashRwRequest(RequestMode mode, TBool enabledFlag)
        {
            this.mMode = mode;
            this.mEnabledFlag = enabledFlag;
        }

        /// <summary>
        /// Gets or sets the mode.
        /// </summary>
        /// <value>
        /// The mode.
        /// </value>
        public RequestMode Mode
        {
            get
            {
                return this.mMode;
            }
            set
            {
                this.mMode = value;
            }
        }

        /// <summary>
        /// Gets or sets the enabled flag.
        /// </summary>
        /// <value>
        /// The enabled flag.
        /// </value>
        public TBool EnabledFlag
        {
            get
            {
                return this.mEnabledFlag;
            }
            set
            {
                this.mEnabledFlag = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is internal.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is internal; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Get the 'StartFlashRw' function unique key.
        /// </summary>
        /// <value>
        /// The func_ id.
        /// </value>
        public override byte Func_Id
        {
            get
            {
                // The id 0x04 is shared with StartFlashRwResponse. The request's payload is a mode
                // and a flag, while the response's payload is two addresses.
                return StartFlashRwCommandId;
            }
        }

        /// <summary>
        /// Get the 'StartFlashRw' function name.
        /// </summary>
        /// <value>
        /// The func_ name.
        /// </value>
        public override string Func_Name
        {
            get
            {
                return "StartFlashRw";
            }
        }

        /// <summary>
        /// Get the 'StartFlashRw' function interface id.
        /// </summary>
        /// <value>
        /// The func_ interface id.
        /// </value>

        public override byte Func_InterfaceId
        {
            get
            {
                return 19;
            }
        }

        /// <summary>
        /// Gets the default time out of the request.
        /// </summary>
        /// <value>
        /// The default time out.
        /// </value>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return (TU16)0;
            }
        }

        /// <summary>
        /// To the binary stream.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The mode goes first and the enabled flag second. ParseBinaryStream reads them in
                // this same order, so both sides must change together.
                TrblSerializeRoot.WriteEnum<RequestMode>(this.mMode, writer);
                this.mEnabledFlag.ToBinaryStream(writer);
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Parses the binary stream.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="count">The count.</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // ReadEnum's result is cast back to RequestMode. The enum's on-wire width is set
                // by TrblSerializeRoot and must match WriteEnum.
                this.mMode = (RequestMode)TrblSerializeRoot.ReadEnum<RequestMode>(reader);
                // The flag is read straight after the mode with no length check, so a payload that
                // ends early throws here and Parsed becomes Error.
                Globals.UnPack<TBool>(reader, out this.mEnabledFlag);
                // Success is set only after every field has been read. If any read throws, the
                // catch records Error instead, before the exception is rethrown.
                Parsed = ParsedStatus.Success;
            }
            catch (System.Exception ex)
            {
                // The status is set to Error before the rethrow, so a caller that catches the
                // exception can still tell the parse failed.
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>
    /// The response for function 'StartFlashRw'.
    /// </summary>
    /// <seealso cref="Brimeto.Types.ResponseAttribute" />
    [Response()]
    internal class StartFlashRwResponse : DeviceResponse<StartFlashRwResponse>
    {
        /// <summary>
        /// Defines the start flash read/write command id as 4
        /// </summary>
        public const byte StartFlashRwCommandId = 0x04;


        /// <summary>
        /// needed parameter StartAddress
        /// </summary>
        private TU32 mStartAddress;

        /// <summary>
        /// needed parameter EndAddress
        /// </summary>
        private TU32 mEndAddress;

        /// <summary>
        /// Initializes a new instance of the <see cref="StartFlashRwResponse"/> class.
        /// </summary>
        public StartFlashRwResponse()
        {
            // Both addresses start as fresh TU32 values, so the response can be serialized before
            // it has been parsed.
            this.mStartAddress = new TU32();
            this.mEndAddress = new TU32();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StartFlashRwResponse"/> class.
        /// </summary>
        public StartFlashRwResponse(TU32 startAddress, TU32 endAddress)
        {
            this.mStartAddress = startAddress;
            this.mEndAddress = endAddress;
        }

        /// <summary>
        /// Gets or sets the start address.
        /// </summary>
        /// <value>
        /// The start address.
        /// </value>
        public TU32 StartAddress
        {
            get
            {
                return this.mStartAddress;
            }
            set
            {
                this.mStartAddress = value;
            }
        }

        /// <summary>
        /// Gets or sets the end address.
        /// </summary>
        /// <value>
        /// The end address.
        /// </value>
        public TU32 EndAddress
        {
            get
            {
                return this.mEndAddress;
            }
            set
            {
                this.mEndAddress = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is internal.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is internal; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Get the 'StartFlashRw' function unique key.
        /// </summary>
        /// <value>
        /// The func_ id.
        /// </value>
        public override byte Func_Id
        {
            get
            {
                // This is the same key as StartFlashRwRequest, even though the payload layout is
                // different.
                return StartFlashRwCommandId;
            }
        }

        /// <summary>
        /// Get the 'StartFlashRw' function name.
        /// </summary>
        /// <value>
        /// The func_ name.
        /// </value>
        public override string Func_Name
        {
            get
            {
                return "StartFlashRw";
            }
        }

        /// <summary>
        /// Get the 'StartFlashRw' function interface id.
        /// </summary>
        /// <value>
        /// The func_ interface id.
        /// </value>

        public override byte Func_InterfaceId
        {
            get
            {
                return 19;
            }
        }

        /// <summary>
        /// Gets the default time out of the response.
        /// </summary>
        /// <value>
        /// The default time out.
        /// </value>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return (TU16)0;
            }
        }

        /// <summary>
        /// To the binary stream.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The start address goes before the end address, and ParseBinaryStream reads them
                // in this same order, so the two methods must change together.
                this.mStartAddress.ToBinaryStream(writer);
                this.mEndAddress.ToBinaryStream(writer);
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Parses the binary stream.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="count">The count.</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // The two addresses are read one after the other. The count argument is not
                // consulted, so any bytes after the second address are left unread.
                Globals.UnPack<TU32>(reader, out this.mStartAddress);
                Globals.UnPack<TU32>(reader, out this.mEndAddress);
                Parsed = ParsedStatus.Success;
            }
            catch (System.Exception ex)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>
    /// Request : 'ClearFlashSectors'
    /// </summary>
    /// <seealso cref="Brimeto.Types.Devices.DeviceRequest{ClearFlashSectorsRequest}" />
    [Request()]
    internal class ClearFlashSectorsRequest : DeviceRequest<ClearFlashSectorsRequest>
    {
        /// <summary>
        /// Defines the clear flash sectors command id as 5
        /// </summary>
        public const byte ClearFlashSectorsCommandId = 0x05;


        /// <summary>
        /// Initializes a new instance of the <see cref="ClearFlashSectorsRequest"/> class.
        /// </summary>
        public ClearFlashSectorsRequest()
        {

        }

        /// <summary>
        /// Gets a value indicating whether this instance is internal.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is internal; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Get the 'ClearFlashSectors' function unique key.
        /// </summary>
        /// <value>
        /// The func_ id.
        /// </value>
        public override byte Func_Id
        {
            get
            {
                // The id 0x05 is shared with ClearFlashSectorsResponse.
                return ClearFlashSectorsCommandId;
            }
        }

        /// <summary>
        /// Get the 'ClearFlashSectors' function name.
        /// </summary>
        /// <value>
        /// The func_ name.
        /// </value>
        public override string Func_Name
        {
            get
            {
                return "ClearFlashSectors";
            }
        }

        /// <summary>
        /// Get the 'ClearFlashSectors' function interface id.
        /// </summary>
        /// <value>
        /// The func_ interface id.
        /// </value>

        public override byte Func_InterfaceId
        {
            get
            {
                return 19;
            }
        }

        /// <summary>
        /// Gets the default time out of the request.
        /// </summary>
        /// <value>
        /// The default time out.
        /// </value>
        public override TU16 DefaultTimeOut
        {
            get
            {
                // Clearing sectors is the only function here with a non-zero default timeout,
                // 10000. Every other function returns 0.
                return (TU16)10000;
            }
        }

        /// <summary>
        /// To the binary stream.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Parses the binary stream.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="count">The count.</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Success;
            }
            catch (System.Exception ex)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>
    /// The response for function 'ClearFlashSectors'.
    /// </summary>
    /// <seealso cref="Brimeto.Types.ResponseAttribute" />
    [Response()]
    internal class ClearFlashSectorsResponse : DeviceResponse<ClearFlashSectorsResponse>
    {
        /// <summary>
        /// Defines the clear flash sectors command id as 5
        /// </summary>
        public const byte ClearFlashSectorsCommandId = 0x05;


        /// <summary>
        /// Initializes a new instance of the <see cref="ClearFlashSectorsResponse"/> class.
        /// </summary>
        public ClearFlashSectorsResponse()
        {

        }

        /// <summary>
        /// Gets a value indicating whether this instance is internal.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is internal; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Get the 'ClearFlashSectors' function unique key.
        /// </summary>
        /// <value>
        /// The func_ id.
        /// </value>
        public override byte Func_Id
        {
            get
            {
                return ClearFlashSectorsCommandId;
            }
        }

        /// <summary>
        /// Get the 'ClearFlashSectors' function name.
        /// </summary>
        /// <value>
        /// The func_ name.
        /// </value>
        public override string Func_Name
        {
            get
            {
                return "ClearFlashSectors";
            }
        }

        /// <summary>
        /// Get the 'ClearFlashSectors' function interface id.
        /// </summary>
        /// <value>
        /// The func_ interface id.
        /// </value>

        public override byte Func_InterfaceId
        {
            get
            {
                return 19;
            }
        }

        /// <summary>
        /// Gets the default time out of the response.
        /// </summary>
        /// <value>
        /// The default time out.
        /// </value>
        public override TU16 DefaultTimeOut
        {
            get
            {
                // This matches the request's 10000, so the request and the response of
                // ClearFlashSectors agree.
                return (TU16)10000;
            }
        }

        /// <summary>
        /// To the binary stream.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Parses the binary stream.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="count">The count.</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Success;
            }
            catch (System.Exception ex)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>
    /// Request : 'WriteFlash'
    /// </summary>
    /// <seealso cref="Brimeto.Types.Devices.DeviceRequest{WriteFlashRequest}" />
    [Request()]
    internal class WriteFlashRequest : DeviceRequest<WriteFlashRequest>
    {
        /// <summary>
        /// Defines the write flash command id as 6
        /// </summary>
        public const byte WriteFlashCommandId = 0x06;


        /// <summary>
        /// needed parameter Data
        /// </summary>
        private TBlob mData;

        /// <summary>
        /// needed parameter Address
        /// </summary>
        private TU32 mAddress;

        /// <summary>
        /// needed parameter Length
        /// </summary>
        private TU32 mLength;

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteFlashRequest"/> class.
        /// </summary>
        public WriteFlashRequest()
        {
            // Every field starts as an empty instance so that ToBinaryStream has no null to write.
            this.mData = new TBlob{};
            this.mAddress = new TU32{};
            this.mLength = new TU32{};
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="WriteFlashRequest"/> class.
        /// </summary>
        public WriteFlashRequest(TBlob data, TU32 address, TU32 length)
        {
            this.mData = data;
            this.mAddress = address;
            this.mLength = length;
        }

        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        /// <value>
        /// The data.
        /// </value>
        public TBlob Data
        {
            get
            {
                return this.mData;
            }
            set
            {
                this.mData = value;
            }
        }

        /// <summary>
        /// Gets or sets the address.
        /// </summary>
        /// <value>
        /// The address.
        /// </value>
        public TU32 Address
        {
            get
            {
                return this.mAddress;
            }
            set
            {
                this.mAddress = value;
            }
        }

        /// <summary>
        /// Gets or sets the length.
        /// </summary>
        /// <value>
        /// The length.
        /// </value>
        public TU32 Length
        {
            get
            {
                return this.mLength;
            }
            set
            {
                this.mLength = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is internal.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is internal; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Get the 'WriteFlash' function unique key.
        /// </summary>
        /// <value>
        /// The func_ id.
        /// </value>
        public override byte Func_Id
        {
            get
            {
                // The id 0x06 is shared with WriteFlashResponse. This request defines only
                // ToBinaryStream and has no matching parse method in this class.
                return WriteFlashCommandId;
            }
        }

        /// <summary>
        /// Get the 'WriteFlash' function name.
        /// </summary>
        /// <value>
        /// The func_ name.
        /// </value>
        public override string Func_Name
        {
            get
            {
                return "WriteFlash";
            }
        }

        /// <summary>
        /// Get the 'WriteFlash' function interface id.
        /// </summary>
        /// <value>
        /// The func_ interface id.
        /// </value>

        public override byte Func_InterfaceId
        {
            get
            {
                return 19;
            }
        }

        /// <summary>
        /// Gets the default time out of the request.
        /// </summary>
        /// <value>
        /// The default time out.
        /// </value>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return (TU16)0;
            }
        }

        /// <summary>
        /// To the binary stream.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The data blob is written first, then the address, then the length. The length is
                // a separate field and nothing here keeps it consistent with the blob's size.
                this.mData.ToBinaryStream(writer);
                this.mAddress.ToBinaryStream(writer);
                this.mLength.ToBinaryStream(writer);
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }
    }

    /// <summary>
    /// The response for function 'WriteFlash'.
    /// </summary>
    /// <seealso cref="Brimeto.Types.ResponseAttribute" />
    [Response()]
    internal class WriteFlashResponse : DeviceResponse<WriteFlashResponse>
    {
        /// <summary>
        /// Defines the write flash command id as 6
        /// </summary>
        public const byte WriteFlashCommandId = 0x06;


        /// <summary>
        /// Initializes a new instance of the <see cref="WriteFlashResponse"/> class.
        /// </summary>
        public WriteFlashResponse()
        {

        }

        /// <summary>
        /// Gets a value indicating whether this instance is internal.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is internal; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Get the 'WriteFlash' function unique key.
        /// </summary>
        /// <value>
        /// The func_ id.
        /// </value>
        public override byte Func_Id
        {
            get
            {
                // The response to a write carries no fields, so a successful parse only confirms
                // that the reply arrived.
                return WriteFlashCommandId;
            }
        }

        /// <summary>
        /// Get the 'WriteFlash' function name.
        /// </summary>
        /// <value>
        /// The func_ name.
        /// </value>
        public override string Func_Name
        {
            get
            {
                return "WriteFlash";
            }
        }

        /// <summary>
        /// Get the 'WriteFlash' function interface id.
        /// </summary>
        /// <value>
        /// The func_ interface id.
        /// </value>

        public override byte Func_InterfaceId
        {
            get
            {
                return 19;
            }
        }

        /// <summary>
        /// Gets the default time out of the response.
        /// </summary>
        /// <value>
        /// The default time out.
        /// </value>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return (TU16)0;
            }
        }

        /// <summary>
        /// To the binary stream.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Parses the binary stream.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="count">The count.</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Success;
            }
            catch (System.Exception ex)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>
    /// Request : 'ReadFlash'
    /// </summary>
    /// <seealso cref="Brimeto.Types.Devices.DeviceRequest{ReadFlashRequest}" />
    [Request()]
    internal class ReadFlashRequest : DeviceRequest<ReadFlashRequest>
    {
        /// <summary>
        /// Defines the read flash command id as 7
        /// </summary>
        public const byte ReadFlashCommandId = 0x07;


        /// <summary>
        /// needed parameter Address
        /// </summary>
        private TU32 mAddress;

        /// <summary>
        /// needed parameter Length
        /// </summary>
        private TU32 mLength;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadFlashRequest"/> class.
        /// </summary>
        public ReadFlashRequest()
        {
            // Address and length both start empty, so a default request serializes without a null.
            this.mAddress = new TU32{};
            this.mLength = new TU32{};
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadFlashRequest"/> class.
        /// </summary>
        public ReadFlashRequest(TU32 Address, TU32 length)
        {
            this.mAddress = Address;
            this.mLength = length;
        }

        /// <summary>
        /// Gets or sets the address.
        /// </summary>
        /// <value>
        /// The address.
        /// </value>
        public TU32 Address
        {
            get
            {
                return this.mAddress;
            }
            set
            {
                this.mAddress = value;
            }
        }

        /// <summary>
        /// Gets or sets the length.
        /// </summary>
        /// <value>
        /// The length.
        /// </value>
        public TU32 Length
        {
            get
            {
                return this.mLength;
            }
            set
            {
                this.mLength = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is internal.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is internal; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Get the 'ReadFlash' function unique key.
        /// </summary>
        /// <value>
        /// The func_ id.
        /// </value>
        public override byte Func_Id
        {
            get
            {
                // The id 0x07 is shared with ReadFlashResponse.
                return ReadFlashCommandId;
            }
        }

        /// <summary>
        /// Get the 'ReadFlash' function name.
        /// </summary>
        /// <value>
        /// The func_ name.
        /// </value>
        public override string Func_Name
        {
            get
            {
                return "ReadFlash";
            }
        }

        /// <summary>
        /// Get the 'ReadFlash' function interface id.
        /// </summary>
        /// <value>
        /// The func_ interface id.
        /// </value>

        public override byte Func_InterfaceId
        {
            get
            {
                return 19;
            }
        }

        /// <summary>
        /// Gets the default time out of the request.
        /// </summary>
        /// <value>
        /// The default time out.
        /// </value>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return (TU16)0;
            }
        }

        /// <summary>
        /// To the binary stream.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The address goes before the length, and ParseBinaryStream expects the same
                // order.
                this.mAddress.ToBinaryStream(writer);
                this.mLength.ToBinaryStream(writer);
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Parses the binary stream.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="count">The count.</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Address and length are each read as a TU32. Changing either width has to be
                // mirrored in ToBinaryStream.
                Globals.UnPack<TU32>(reader, out this.mAddress);
                Globals.UnPack<TU32>(reader, out this.mLength);
                Parsed = ParsedStatus.Success;
            }
            catch (System.Exception ex)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>
    /// The response for function 'ReadFlash'.
    /// </summary>
    /// <seealso cref="Brimeto.Types.ResponseAttribute" />
    [Response()]
    internal class ReadFlashResponse : DeviceResponse<ReadFlashResponse>
    {
        /// <summary>
        /// Defines the read flash command id as 7
        /// </summary>
        public const byte ReadFlashCommandId = 0x07;


        /// <summary>
        /// needed parameter data
        /// </summary>
        private TBlob mData;

        /// <summary>
        /// needed parameter Length
        /// </summary>
        private TU32 mLength;

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadFlashResponse"/> class.
        /// </summary>
        public ReadFlashResponse()
        {
            // The blob and the length start empty rather than null, so ToBinaryStream works on a
            // fresh instance.
            this.mData = new TBlob{};
            this.mLength = new TU32{};
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ReadFlashResponse"/> class.
        /// </summary>
        public ReadFlashResponse(TBlob data, TU32 length)
        {
            this.mData = data;
            this.mLength = length;
        }

        /// <summary>
        /// Gets or sets the data.
        /// </summary>
        /// <value>
        /// The data.
        /// </value>
        public TBlob Data
        {
            get
            {
                return this.mData;
            }
            set
            {
                this.mData = value;
            }
        }

        /// <summary>
        /// Gets or sets the length.
        /// </summary>
        /// <value>
        /// The length.
        /// </value>
        public TU32 Length
        {
            get
            {
                return this.mLength;
            }
            set
            {
                this.mLength = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is internal.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is internal; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Get the 'ReadFlash' function unique key.
        /// </summary>
        /// <value>
        /// The func_ id.
        /// </value>
        public override byte Func_Id
        {
            get
            {
                // This is the same key as ReadFlashRequest. The response adds the data blob ahead
                // of the length.
                return ReadFlashCommandId;
            }
        }

        /// <summary>
        /// Get the 'ReadFlash' function name.
        /// </summary>
        /// <value>
        /// The func_ name.
        /// </value>
        public override string Func_Name
        {
            get
            {
                return "ReadFlash";
            }
        }

        /// <summary>
        /// Get the 'ReadFlash' function interface id.
        /// </summary>
        /// <value>
        /// The func_ interface id.
        /// </value>

        public override byte Func_InterfaceId
        {
            get
            {
                return 19;
            }
        }

        /// <summary>
        /// Gets the default time out of the response.
        /// </summary>
        /// <value>
        /// The default time out.
        /// </value>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return (TU16)0;
            }
        }

        /// <summary>
        /// To the binary stream.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The blob comes before its length, so the parser has to take the blob's size from
                // TBlob's own encoding, not from this length field.
                this.mData.ToBinaryStream(writer);
                this.mLength.ToBinaryStream(writer);
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Parses the binary stream.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="count">The count.</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // The blob must be unpacked before the length because of the order in which
                // ToBinaryStream writes them. Swapping these reads would misalign every field
                // after the first.
                Globals.UnPack<TBlob>(reader, out this.mData);
                // The length is read but never compared against the blob that was just read, so
                // the two can disagree.
                Globals.UnPack<TU32>(reader, out this.mLength);
                Parsed = ParsedStatus.Success;
            }
            catch (System.Exception ex)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>
    /// Request : 'StopFlashRw'
    /// </summary>
    /// <seealso cref="Brimeto.Types.Devices.DeviceRequest{StopFlashRwRequest}" />
    [Request()]
    internal class StopFlashRwRequest : DeviceRequest<StopFlashRwRequest>
    {
        /// <summary>
        /// Defines the stop flash read/write command id as 8
        /// </summary>
        public const byte StopFlashRwCommandId = 0x08;


        /// <summary>
        /// Initializes a new instance of the <see cref="StopFlashRwRequest"/> class.
        /// </summary>
        public StopFlashRwRequest()
        {

        }

        /// <summary>
        /// Gets a value indicating whether this instance is internal.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is internal; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Get the 'StopFlashRw' function unique key.
        /// </summary>
        /// <value>
        /// The func_ id.
        /// </value>
        public override byte Func_Id
        {
            get
            {
                // The id 0x08 is shared with StopFlashRwResponse. Neither side carries a payload.
                return StopFlashRwCommandId;
            }
        }

        /// <summary>
        /// Get the 'StopFlashRw' function name.
        /// </summary>
        /// <value>
        /// The func_ name.
        /// </value>
        public override string Func_Name
        {
            get
            {
                return "StopFlashRw";
            }
        }

        /// <summary>
        /// Get the 'StopFlashRw' function interface id.
        /// </summary>
        /// <value>
        /// The func_ interface id.
        /// </value>

        public override byte Func_InterfaceId
        {
            get
            {
                return 19;
            }
        }

        /// <summary>
        /// Gets the default time out of the request.
        /// </summary>
        /// <value>
        /// The default time out.
        /// </value>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return (TU16)0;
            }
        }

        /// <summary>
        /// To the binary stream.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Parses the binary stream.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="count">The count.</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Success;
            }
            catch (System.Exception ex)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>
    /// The response for function 'StopFlashRw'.
    /// </summary>
    /// <seealso cref="Brimeto.Types.ResponseAttribute" />
    [Response()]
    internal class StopFlashRwResponse : DeviceResponse<StopFlashRwResponse>
    {
        /// <summary>
        /// Defines the stop flash read/write command id as 8
        /// </summary>
        public const byte StopFlashRwCommandId = 0x08;


        /// <summary>
        /// Initializes a new instance of the <see cref="StopFlashRwResponse"/> class.
        /// </summary>
        public StopFlashRwResponse()
        {

        }

        /// <summary>
        /// Gets a value indicating whether this instance is internal.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is internal; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Get the 'StopFlashRw' function unique key.
        /// </summary>
        /// <value>
        /// The func_ id.
        /// </value>
        public override byte Func_Id
        {
            get
            {
                return StopFlashRwCommandId;
            }
        }

        /// <summary>
        /// Get the 'StopFlashRw' function name.
        /// </summary>
        /// <value>
        /// The func_ name.
        /// </value>
        public override string Func_Name
        {
            get
            {
                return "StopFlashRw";
            }
        }

        /// <summary>
        /// Get the 'StopFlashRw' function interface id.
        /// </summary>
        /// <value>
        /// The func_ interface id.
        /// </value>

        public override byte Func_InterfaceId
        {
            get
            {
                return 19;
            }
        }

        /// <summary>
        /// Gets the default time out of the response.
        /// </summary>
        /// <value>
        /// The default time out.
        /// </value>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return (TU16)0;
            }
        }

        /// <summary>
        /// To the binary stream.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
        }

        /// <summary>
        /// Parses the binary stream.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="count">The count.</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                Parsed = ParsedStatus.Success;
            }
            catch (System.Exception ex)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>
    /// Request : 'GetRevision'
    /// </summary>
    /// <seealso cref="Brimeto.Types.Devices.DeviceRequest{GetRevisionRequest}" />
    [Request()]
    internal class GetRevisionRequest : DeviceRequest<GetRevisionRequest>
    {
        /// <summary>
        /// Defines the get revision command id as 9
        /// </summary>
        public const byte GetRevisionCommandId = 0x09;


        /// <summary>
        /// needed parameter Mode
        /// </summary>
        private RequestMode mMode;

        /// <summary>
        /// Initializes a new instance of the <see cref="GetRevisionRequest"/> class.
        /// </summary>
        public GetRevisionRequest()
        {
            // The default mode lets a bare GetRevisionRequest be serialized without any setup.
            this.mMode = RequestMode.Default;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetRevisionRequest"/> class.
        /// </summary>
        public GetRevisionRequest(RequestMode mode)
        {
            this.mMode = mode;
        }

        /// <summary>
        /// Gets or sets the mode.
        /// </summary>
        /// <value>
        /// The mode.
        /// </value>
        public RequestMode Mode
        {
            get
            {
                return this.mMode;
            }
            set
            {
                this.mMode = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is internal.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is internal; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Get the 'GetRevision' function unique key.
        /// </summary>
        /// <value>
        /// The func_ id.
        /// </value>
        public override byte Func_Id
        {
            get
            {
                // The id 0x09 is shared with GetRevisionResponse.
                return GetRevisionCommandId;
            }
        }

        /// <summary>
        /// Get the 'GetRevision' function name.
        /// </summary>
        /// <value>
        /// The func_ name.
        /// </value>
        public override string Func_Name
        {
            get
            {
                return "GetRevision";
            }
        }

        /// <summary>
        /// Get the 'GetRevision' function interface id.
        /// </summary>
        /// <value>
        /// The func_ interface id.
        /// </value>

        public override byte Func_InterfaceId
        {
            get
            {
                return 19;
            }
        }

        /// <summary>
        /// Gets the default time out of the request.
        /// </summary>
        /// <value>
        /// The default time out.
        /// </value>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return (TU16)0;
            }
        }

        /// <summary>
        /// To the binary stream.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // Mode is the only payload, written through the same enum helper that
                // ParseBinaryStream reads with.
                TrblSerializeRoot.WriteEnum<RequestMode>(this.mMode, writer);
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Parses the binary stream.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="count">The count.</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // A mode read with no bytes left in the stream throws, and the catch marks the
                // parse as Error.
                this.mMode = (RequestMode)TrblSerializeRoot.ReadEnum<RequestMode>(reader);
                Parsed = ParsedStatus.Success;
            }
            catch (System.Exception ex)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }

    /// <summary>
    /// The response for function 'GetRevision'.
    /// </summary>
    /// <seealso cref="Brimeto.Types.ResponseAttribute" />
    [Response()]
    internal class GetRevisionResponse : DeviceResponse<GetRevisionResponse>
    {
        /// <summary>
        /// Defines the get revision command id as 9
        /// </summary>
        public const byte GetRevisionCommandId = 0x09;


        /// <summary>
        /// needed parameter Revision
        /// </summary>
        private TU32 mRevision;

        /// <summary>
        /// Initializes a new instance of the <see cref="GetRevisionResponse"/> class.
        /// </summary>
        public GetRevisionResponse()
        {
            // The revision starts as an empty TU32, so serializing before a parse writes that
            // default value.
            this.mRevision = new TU32{};
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GetRevisionResponse"/> class.
        /// </summary>
        public GetRevisionResponse(TU32 Revision)
        {
            this.mRevision = Revision;
        }

        /// <summary>
        /// Gets or sets the revision.
        /// </summary>
        /// <value>
        /// The revision.
        /// </value>
        public TU32 Revision
        {
            get
            {
                return this.mRevision;
            }
            set
            {
                this.mRevision = value;
            }
        }

        /// <summary>
        /// Gets a value indicating whether this instance is internal.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is internal; otherwise, <c>false</c>.
        /// </value>
        [DefaultValue(false)]
        public override bool IsInternal
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Get the 'GetRevision' function unique key.
        /// </summary>
        /// <value>
        /// The func_ id.
        /// </value>
        public override byte Func_Id
        {
            get
            {
                // This is the same key as GetRevisionRequest. The response carries the revision as
                // a TU32.
                return GetRevisionCommandId;
            }
        }

        /// <summary>
        /// Get the 'GetRevision' function name.
        /// </summary>
        /// <value>
        /// The func_ name.
        /// </value>
        public override string Func_Name
        {
            get
            {
                return "GetRevision";
            }
        }

        /// <summary>
        /// Get the 'GetRevision' function interface id.
        /// </summary>
        /// <value>
        /// The func_ interface id.
        /// </value>

        public override byte Func_InterfaceId
        {
            get
            {
                return 19;
            }
        }

        /// <summary>
        /// Gets the default time out of the response.
        /// </summary>
        /// <value>
        /// The default time out.
        /// </value>
        public override TU16 DefaultTimeOut
        {
            get
            {
                return (TU16)0;
            }
        }

        /// <summary>
        /// To the binary stream.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The revision is the only field and goes out as a single TU32.
                this.mRevision.ToBinaryStream(writer);
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Parses the binary stream.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="count">The count.</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // Only the first TU32 of the payload is read, and nothing checks count, so any
                // extra bytes are ignored.
                Globals.UnPack<TU32>(reader, out this.mRevision);
                Parsed = ParsedStatus.Success;
            }
            catch (System.Exception ex)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
    #endregion

    #region VarValues

    /// <summary>
    /// Variable holding the trace store start settings.
    /// </summary>
    /// <seealso cref="Brimeto.Types.Devices.VariableType" />
    [Variable()]
    internal class TraceStoreStartSettingsVariable : VariableType
    {
        /// <summary>
        /// The variable id for the trace store start settings.
        /// </summary>
        public const UInt16 VariableId = 0x1301;


        /// <summary>
        /// The trace store start settings.
        /// </summary>
        private TArray<TraceStoreStartSetting> mSettings;

        /// <summary>
        /// Initializes a new instance of the <see cref="TraceStoreStartSettingsVariable"/> class.
        /// </summary>
        public TraceStoreStartSettingsVariable()
        {
            // The default instance starts with an empty array rather than null, so ToBinaryStream
            // can run before any settings are assigned.
            this.mSettings = new TArray<TraceStoreStartSetting>();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TraceStoreStartSettingsVariable"/> class.
        /// </summary>
        public TraceStoreStartSettingsVariable(TArray<TraceStoreStartSetting> settings)
        {
            // The given array is stored as-is, and ToBinaryStream calls into it, so a null passed
            // here fails later, when the variable is written.
            this.mSettings = settings;
        }

        /// <summary>
        /// Gets or sets the settings.
        /// </summary>
        /// <value>
        /// The settings.
        /// </value>
        public TraceStoreStartSetting[] Settings
        {
            get
            {
                // This converts the stored TArray to a plain array. It depends on an explicit
                // conversion that TArray provides.
                return (TraceStoreStartSetting[])this.mSettings;
            }

            set
            {
                // An assigned array is converted back into a TArray, so serialization always works
                // on the TArray form.
                this.mSettings = (TArray<TraceStoreStartSetting>)value;
            }
        }

        /// <summary>
        /// Gets the variable key, used to uniquly identify variable by adapter.
        /// </summary>
        /// <value>
        /// The variable_ id.
        /// </value>
        public override UInt16 Variable_Id
        {
            get
            {
                // 0x1301 is decimal 4865. The adapter uses this key to tell this variable apart
                // from the others, so it must stay unique among them.
                return VariableId;
            }
        }

        /// <summary>
        /// Gets the category of the variable.
        /// </summary>
        /// <value>The category.</value>
        public override UInt16 Category
        {
            // The category and the interface id 19 together place this variable with the functions
            // defined above, which also report interface 19.
            get { return 32; }
        }

        /// <summary>
        /// Gets the fun id interface.
        /// </summary>
        /// <value>
        /// The func_ interface id.
        /// </value>
        public override byte Func_InterfaceId
        {
            get { return 19; }
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// The hash code.
        /// </returns>
        public override int GetHashCode()
        {
            // new int() is zero, so every instance hashes to 0. That keeps the hash consistent
            // with Equals whatever the array holds, but every instance lands in the same bucket of
            // a hash-based collection.
            int hash = new int();
            return hash;
        }

        /// <summary>
        /// Determines whether the specified <see cref="System.Object" />, is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="System.Object" /> to compare with this instance.</param>
        /// <returns>
        ///   <c>true</c> if the specified <see cref="System.Object" /> is equal to this instance; otherwise, <c>false</c>.
        /// </returns>
        public override bool Equals(object obj)
        {
            // A null argument is never equal, so Equals can be called on any instance without a
            // guard at the call site.
            if (obj == null)
                return false;
            // Objects of any other type, including subclasses, are not compared by settings. They
            // fall back to the base comparison, so equality only looks at settings when both sides
            // are exactly this type.
            if (obj.GetType() != typeof(TraceStoreStartSettingsVariable))
                return base.Equals(obj);
            TraceStoreStartSettingsVariable other = (TraceStoreStartSettingsVariable)obj;
            // Two instances are equal when their settings arrays compare equal under
            // TArray.Equals. Whether that compares element by element or by reference depends on
            // TArray.
            if (!(this.mSettings.Equals(other.mSettings)))
                return false;
            return true;
        }

        /// <summary>
        /// Implements the operator ==.
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">The b.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator ==(TraceStoreStartSettingsVariable a, TraceStoreStartSettingsVariable b)
        {
            // The casts to object make these null checks use reference comparison. Without them,
            // == would call this operator again and recurse.
            if ((object)a == null && (object)b == null)
            {
                return true;
            }
            // Exactly one side is null at this point, so the pair cannot be equal. Returning here
            // also keeps a.Equals(b) from being called on a null a.
            if ((object)a == null || (object)b == null)
            {
                return false;
            }
            return a.Equals(b);
        }

        /// <summary>
        /// Implements the operator !=.
        /// </summary>
        /// <param name="a">a.</param>
        /// <param name="b">The b.</param>
        /// <returns>The result of the operator.</returns>
        public static bool operator !=(TraceStoreStartSettingsVariable a, TraceStoreStartSettingsVariable b)
        {
            // This is defined as the negation of == so the two operators can never disagree.
            return !(a == b);
        }

        /// <summary>
        /// To the binary stream.
        /// </summary>
        /// <param name="writer">The writer.</param>
        public override void ToBinaryStream(System.IO.BinaryWriter writer)
        {
            try
            {
                // The whole settings array is the only payload of this variable, and
                // ParseBinaryStream reads it back with the matching TArray unpack. Adding a field
                // here without adding it there breaks the round trip.
                this.mSettings.ToBinaryStream(writer);
            }
            catch (System.Exception ex)
            {
                throw;
            }
        }

        /// <summary>
        /// Parses the binary stream.
        /// </summary>
        /// <param name="reader">The reader.</param>
        /// <param name="count">The count.</param>
        public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
        {
            try
            {
                // The element count and the element layout come from TArray and
                // TraceStoreStartSetting, so whatever order those types write in must also be the
                // order this call reads back.
                Globals.UnPack<TArray<TraceStoreStartSetting>>(reader, out this.mSettings);
                Parsed = ParsedStatus.Success;
            }
            catch (System.Exception ex)
            {
                Parsed = ParsedStatus.Error;
                throw;
            }
        }
    }
    #endregion
}
