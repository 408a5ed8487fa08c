/*
 * Holds the twelve fields of the FirmwareBankInfo response (function 24, interface 50) and turns
 * them into bytes and back. ToBinaryStream and ParseBinaryStream walk the fields in one fixed
 * order. TU32 values write themselves and are read back by Globals.UnPack, while the three enum
 * fields go through TrblSerializeRoot's WriteEnum and ReadEnum. Parsing fills the backing fields
 * directly and sets Parsed to Ok after the last field is read; a failure sets NoSupport and
 * rethrows. The second constructor takes its arguments in that same field order.
 */
using System;
using System.ComponentModel;
namespace App.Variables
{
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;
  using Brimeto.Core.FileTransfer;

  // Response from device that send while a request
  //            Function Id = 24 
  //            Function Name = FirmwareBankInfo
  //            Interface Id = 50
  //            ResponseAttribute
  [Response]
  internal class FirmwareBankInfoResponse : DeviceResponse<FirmwareBankInfoResponse>
  {
    #region Constructor and Destructor
    /// <summary>
    /// Gives every TU32 field a new instance and each enum a starting value (BankKind.Default, zero
    /// for BankState and BankFlags), so a freshly built response has a value in each field before
    /// ToBinaryStream calls into it.
    /// </summary>
    public FirmwareBankInfoResponse()
    {
      BankCount = new TU32();
      BankKind = BankKind.Default;
      BankSize = new TU32();
      // (BankState)0 is the enum's zero value, whether or not a named member carries that value.
      BankState = (BankState)0;
      BankStartAddress = new TU32();
      BankFlags = (BankFlagSet)0;
      BankVersion = new TU32();
      BankChecksum = new TU32();
      BankLength = new TU32();
      BankOffset = new TU32();
      BankTimestamp = new TU32();
      BankReserved = new TU32();
    }

    /// <summary>
    /// Parameters come in the order the fields are written to the stream, so a caller can list
    /// arguments by following the wire layout.
    /// </summary>
    public FirmwareBankInfoResponse(TU32 pBankCount, BankKind pBankKind, TU32 pBankSize, BankState pBankState, TU32 pBankStartAddress, BankFlagSet pBankFlags, TU32 pBankVersion, TU32 pBankChecksum, TU32 pBankLength, TU32 pBankOffset, TU32 pBankTimestamp, TU32 pBankReserved)
    {
      BankCount = pBankCount;
      BankKind = pBankKind;
      BankSize = pBankSize;
      BankState = pBankState;
      BankStartAddress = pBankStartAddress;
      BankFlags = pBankFlags;
      BankVersion = pBankVersion;
      BankChecksum = pBankChecksum;
      BankLength = pBankLength;
      BankOffset = pBankOffset;
      BankTimestamp = pBankTimestamp;
      BankReserved = pBankReserved;
    }
    #endregion /* Constructor  and Destructor */

    #region User Public members declaration
    /// <summary>
    /// Fields are kept apart from their properties because ParseBinaryStream passes them as out
    /// arguments to Globals.UnPack, which a property cannot be.
    /// </summary>
    TU32 BankCount_;
    public TU32 BankCount
    {
      get
      {
        return this.BankCount_;
      }
      set
      {
        this.BankCount_ = value;
      }
    }
    BankKind BankKind_;
    public BankKind BankKind
    {
      get
      {
        return this.BankKind_;
      }
      set
      {
        this.BankKind_ = value;
      }
    }
    TU32 BankSize_;
    public TU32 BankSize
    {
      get
      {
        return this.BankSize_;
      }
      set
      {
        this.BankSize_ = value;
      }
    }
    BankState BankState_;
    public BankState BankState
    {
      get
      {
        return this.BankState_;
      }
      set
      {
        this.BankState_ = value;
      }
    }
    TU32 BankStartAddress_;
    public TU32 BankStartAddress
    {
      get
      {
        return this.BankStartAddress_;
      }
      set
      {
        this.BankStartAddress_ = value;
      }
    }
    BankFlagSet BankFlags_;
    public BankFlagSet BankFlags
    {
      get
      {
        return this.BankFlags_;
      }
      set
      {
        this.BankFlags_ = value;
      }
    }
    TU32 BankVersion_;
    public TU32 BankVersion
    {
      get
      {
        return this.BankVersion_;
      }
      set
      {
        this.BankVersion_ = value;
      }
    }
    TU32 BankChecksum_;
    public TU32 BankChecksum
    {
      get
      {
        return this.BankChecksum_;
      }
      set
      {
        this.BankChecksum_ = value;
      }
    }
    TU32 BankLength_;
    public TU32 BankLength
    {
      get
      {
        return this.BankLength_;
      }
      set
      {
        this.BankLength_ = value;
      }
    }
    TU32 BankOffset_;
    public TU32 BankOffset
    {
      get
      {
        return this.BankOffset_;
      }
      set
      {
        this.BankOffset_ = value;
      }
    }
    TU32 BankTimestamp_;
    public TU32 BankTimestamp
    {
      get
      {
        return this.BankTimestamp_;
      }
      set
      {
        this.BankTimestamp_ = value;
      }
    }
    TU32 BankReserved_;
    public TU32 BankReserved
    {
      get
      {
        return this.BankReserved_;
      }
      set
      {
        this.BankReserved_ = value;
      }
    }
    #endregion /* User Public members declaration */

    #region User Properties

    // Response from device that send while a request.
    //      Function Id = 24 
    //      Function Name = FirmwareBankInfo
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
    public const byte BankInfoId = 24;
    /// <summary>
    /// Returns function id 24, which together with interface id 50 ties this class to the
    /// FirmwareBankInfo function.
    /// </summary>
    public override byte Func_Id
    {
      // Return function ID.
      get
      {
        return BankInfoId;
      }
    } // Func_Id

    // Function name.
    public override string Func_Name
    {
      // Return function name.
      get
      {
        return "FirmwareBankInfo";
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
        // Zero default timeout, where the FwUpdate classes return 3.
        return 0;
      }
    }
    #endregion /* User Properties */

    #region Public methods
    /// <summary>
    /// Writes BankCount, BankKind, BankSize, BankState, BankStartAddress, BankFlags, then the six
    /// remaining TU32 values. ParseBinaryStream reads in this same order, so moving a field on one
    /// side only shifts every later field.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        this.BankCount.ToBinaryStream(writer);
        // Enum fields are written by TrblSerializeRoot.WriteEnum, which decides their width on the
        // wire, rather than by a ToBinaryStream of their own.
        TrblSerializeRoot.WriteEnum<BankKind>(this.BankKind, writer);
        this.BankSize.ToBinaryStream(writer);
        TrblSerializeRoot.WriteEnum<BankState>(this.BankState, writer);
        this.BankStartAddress.ToBinaryStream(writer);
        TrblSerializeRoot.WriteEnum<BankFlagSet>(this.BankFlags, writer);
        this.BankVersion.ToBinaryStream(writer);
        this.BankChecksum.ToBinaryStream(writer);
        this.BankLength.ToBinaryStream(writer);
        this.BankOffset.ToBinaryStream(writer);
        this.BankTimestamp.ToBinaryStream(writer);
        this.BankReserved.ToBinaryStream(writer);
      }
      catch (Exception ex)
      {
        // A bare throw rethrows the original exception with its stack trace; bytes already written
        // to writer stay written.
        throw;
      }
    }

    /// <summary>
    /// Reads fields in the exact order ToBinaryStream writes them, starting at the reader's current
    /// position.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        Globals.UnPack<TU32>(reader, out BankCount_);
        // ReadEnum's result is boxed to object and unboxed to BankKind. An unboxing type mismatch
        // throws InvalidCastException, which the catch below turns into NoSupport.
        this.BankKind = (BankKind)(object)TrblSerializeRoot.ReadEnum<BankKind>(reader);
        Globals.UnPack<TU32>(reader, out BankSize_);
        this.BankState = (BankState)(object)TrblSerializeRoot.ReadEnum<BankState>(reader);
        Globals.UnPack<TU32>(reader, out BankStartAddress_);
        this.BankFlags = (BankFlagSet)(object)TrblSerializeRoot.ReadEnum<BankFlagSet>(reader);
        Globals.UnPack<TU32>(reader, out BankVersion_);
        Globals.UnPack<TU32>(reader, out BankChecksum_);
        Globals.UnPack<TU32>(reader, out BankLength_);
        Globals.UnPack<TU32>(reader, out BankOffset_);
        Globals.UnPack<TU32>(reader, out BankTimestamp_);
        Globals.UnPack<TU32>(reader, out BankReserved_);
        // Reached only after all twelve reads succeed, so Ok means the whole layout was read.
        Parsed = ParsedStatus.Ok;
      }
      catch (Exception ex)
      {
        // Marks the response unsupported before rethrowing, so a caller who catches the exception
        // can still check Parsed; fields read before the failure keep their new values.
        Parsed = ParsedStatus.NoSupport;
        throw;
      }
    }
    #endregion /* Public methods */
  }
}
