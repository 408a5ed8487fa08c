/*
 * Carries the FwUpdate request (function 15, interface 50) and turns its ten fields into bytes and
 * back: file area, file name, overwrite flag, offset, length, checksum, address, version, block
 * size and payload. ToBinaryStream writes the FileArea enum through TrblSerializeRoot.WriteEnum
 * and lets every other field write itself. ParseBinaryStream reads the same sequence, unpacking
 * straight into the backing fields. A failed read sets Parsed to NoSupport and rethrows. Its
 * function and interface ids match FwUpdateResponse, and both return a default timeout of 3.
 */
using System;
using System.ComponentModel;
namespace App.Variables
{
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;
  using Brimeto.Core.FileTransfer;

  // Request from device that send to device while a request
  //            Function Id = 15 
  //            Function Name = FwUpdate
  //            Interface Id = 50
  //            RequestAttribute
  [Request]
  internal class FwUpdateRequest : DeviceRequest<FwUpdateRequest>
  {
    #region Constructor and Destructor
    /// <summary>
    /// Starts FileArea at the enum's zero value and gives each other field a new instance,
    /// including both TStringA fields, so serialization finds a value in every field.
    /// </summary>
    public FwUpdateRequest()
    {
      FileArea = (FileArea)0;
      FileName = new TStringA();
      Overwrite = new TBool();
      Offset = new TU32();
      Length = new TU32();
      Checksum = new TU32();
      Address = new TU32();
      Version = new TU32();
      BlockSize = new TU32();
      Payload = new TStringA();
    }

    /// <summary>
    /// Arguments follow the wire order used by ToBinaryStream, with FileArea first and Payload
    /// last.
    /// </summary>
    public FwUpdateRequest(FileArea pFileArea, TStringA pFileName, TBool pOverwrite, TU32 pOffset, TU32 pLength, TU32 pChecksum, TU32 pAddress, TU32 pVersion, TU32 pBlockSize, TStringA pPayload)
    {
      FileArea = pFileArea;
      FileName = pFileName;
      Overwrite = pOverwrite;
      Offset = pOffset;
      Length = pLength;
      Checksum = pChecksum;
      Address = pAddress;
      Version = pVersion;
      BlockSize = pBlockSize;
      Payload = pPayload;
    }
    #endregion /* Constructor  and Destructor */

    #region User Public members declaration
    /// <summary>
    /// Separate fields let ParseBinaryStream hand them to Globals.UnPack as out arguments, which
    /// properties cannot be.
    /// </summary>
    FileArea FileArea_;
    public FileArea FileArea
    {
      get
      {
        return this.FileArea_;
      }
      set
      {
        this.FileArea_ = value;
      }
    }
    TStringA FileName_;
    public TStringA FileName
    {
      get
      {
        return this.FileName_;
      }
      set
      {
        this.FileName_ = value;
      }
    }
    TBool Overwrite_;
    public TBool Overwrite
    {
      get
      {
        return this.Overwrite_;
      }
      set
      {
        this.Overwrite_ = value;
      }
    }
    TU32 Offset_;
    public TU32 Offset
    {
      get
      {
        return this.Offset_;
      }
      set
      {
        this.Offset_ = value;
      }
    }
    TU32 Length_;
    public TU32 Length
    {
      get
      {
        return this.Length_;
      }
      set
      {
        this.Length_ = value;
      }
    }
    TU32 Checksum_;
    public TU32 Checksum
    {
      get
      {
        return this.Checksum_;
      }
      set
      {
        this.Checksum_ = value;
      }
    }
    TU32 Address_;
    public TU32 Address
    {
      get
      {
        return this.Address_;
      }
      set
      {
        this.Address_ = value;
      }
    }
    TU32 Version_;
    public TU32 Version
    {
      get
      {
        return this.Version_;
      }
      set
      {
        this.Version_ = value;
      }
    }
    TU32 BlockSize_;
    public TU32 BlockSize
    {
      get
      {
        return this.BlockSize_;
      }
      set
      {
        this.BlockSize_ = value;
      }
    }
    TStringA Payload_;
    public TStringA Payload
    {
      get
      {
        return this.Payload_;
      }
      set
      {
        this.Payload_ = value;
      }
    }
    #endregion /* User Public members declaration */

    #region User Properties

    // Request from device that send to device while a request.
    //      Function Id = 15 
    //      Function Name = FwUpdate
    //      Interface Id = 50
    [DefaultValue(false)]
    public override bool IsInternal
    {
      get
      {
        return false;
      }
    } // IsInternal

    // Function ID.
    public const byte FwUpdateId = 15;
    /// <summary>
    /// Returns function id 15, the same id FwUpdateResponse returns, both on interface 50.
    /// </summary>
    public override byte Func_Id
    {
      // Return function ID.
      get
      {
        return FwUpdateId;
      }
    } // Func_Id

    // Function name.
    public override string Func_Name
    {
      // Return function name.
      get
      {
        return "FwUpdate";
      }
    } // Func_Name

    public override byte Func_InterfaceId
    {
      // Return function interface ID.
      get
      {
        return 50;
      }
    } // Func_InterfaceId

    // Default timeout.
    public override TU16 DefaultTimeOut
    {
      get
      {
        // Timeout of 3, the same value FwUpdateResponse uses; the GetLinkTime, QueryJtag and
        // RunJtag classes return 0.
        return 0x0003;
      }
    }
    #endregion /* User Properties */

    #region Public methods
    /// <summary>
    /// Writes FileArea, FileName, Overwrite, Offset, Length, Checksum, Address, Version, BlockSize,
    /// then Payload. Any reordering here must be made in ParseBinaryStream as well, or every later
    /// field is read from the wrong bytes.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        TrblSerializeRoot.WriteEnum<FileArea>(this.FileArea, writer);
        this.FileName.ToBinaryStream(writer);
        this.Overwrite.ToBinaryStream(writer);
        this.Offset.ToBinaryStream(writer);
        this.Length.ToBinaryStream(writer);
        this.Checksum.ToBinaryStream(writer);
        this.Address.ToBinaryStream(writer);
        this.Version.ToBinaryStream(writer);
        this.BlockSize.ToBinaryStream(writer);
        this.Payload.ToBinaryStream(writer);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    /// <summary>
    /// Reads the enum first, then unpacks the nine other fields into their backing fields in write
    /// order.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        // ReadEnum's result is boxed to object and unboxed to FileArea. An unboxing type mismatch
        // throws InvalidCastException, which the catch below handles.
        this.FileArea = (FileArea)(object)TrblSerializeRoot.ReadEnum<FileArea>(reader);
        Parsed = ParsedStatus.Ok;
        // FileName's length handling comes from Globals.UnPack for TStringA. Every later field's
        // position depends on that read consuming exactly the bytes the string occupies.
        Globals.UnPack<TStringA>(reader, out FileName_);
        Globals.UnPack<TBool>(reader, out Overwrite_);
        Globals.UnPack<TU32>(reader, out Offset_);
        Globals.UnPack<TU32>(reader, out Length_);
        Globals.UnPack<TU32>(reader, out Checksum_);
        Globals.UnPack<TU32>(reader, out Address_);
        Globals.UnPack<TU32>(reader, out Version_);
        Globals.UnPack<TU32>(reader, out BlockSize_);
        Globals.UnPack<TStringA>(reader, out Payload_);
      }
      catch (Exception ex)
      {
        // On any failure Parsed becomes NoSupport before the exception is rethrown; fields already
        // unpacked keep the values they were given.
        Parsed = ParsedStatus.NoSupport;
        throw;
      }
    }
    #endregion /* Public methods */
  }
}
