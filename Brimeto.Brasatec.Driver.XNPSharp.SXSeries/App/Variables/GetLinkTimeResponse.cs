using System;
using System.ComponentModel;
namespace App.Variables
{
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;
  using Brimeto.Core.FileTransfer;

  // Response from device that send while a request
  //            Function Id = 42 
  //            Function Name = GetLinkTime
  //            Interface Id = 50
  //            ResponseAttribute
  [Response]
  internal class GetLinkTimeResponse : DeviceResponse<GetLinkTimeResponse>
  {
    #region Constructor and Destructor
    /// <summary>
    /// Starts from an empty TStringA so ToBinaryStream has an object to serialize before any reply
    /// arrives.
    /// </summary>
    public GetLinkTimeResponse()
    {
      LinkTimeText = new TStringA();
    }

    /// <summary>
    /// Keeps the given TStringA as it is, without checking it for null.
    /// </summary>
    public GetLinkTimeResponse(TStringA pLinkTimeText)
    {
      LinkTimeText = pLinkTimeText;
    }
    #endregion /* Constructor  and Destructor */

    #region User Public members declaration
    TStringA LinkTimeText_;
    public TStringA LinkTimeText
    {
      get
      {
        return this.LinkTimeText_;
      }
      set
      {
        this.LinkTimeText_ = value;
      }
    }
    #endregion /* User Public members declaration */

    #region User Properties

    // Response from device that send while a request.
    //      Function Id = 42 
    //      Function Name = GetLinkTime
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
    public const byte GetLinkTimeId = 42;
    public override byte Func_Id
    {
      // Return function ID.
      get
      {
        return GetLinkTimeId;
      }
    } // Func_Id

    // Function name.
    public override string Func_Name
    {
      // Return function name.
      get
      {
        return "GetLinkTime";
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
        return 0;
      }
    }
    #endregion /* User Properties */

    #region Public methods
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // The link time travels as a single TStringA; its text format is set by the device, and
        // this class does not interpret it.
        this.LinkTimeText.ToBinaryStream(writer);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    /// <summary>
    /// The count argument is unused; TStringA decides how many bytes to consume.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        // Fills the backing field directly through out, bypassing the setter.
        Globals.UnPack<TStringA>(reader, out LinkTimeText_);
        // Set after the string is read, so a failed read never leaves Ok behind.
        Parsed = ParsedStatus.Ok;
      }
      catch (Exception ex)
      {
        Parsed = ParsedStatus.NoSupport;
        throw;
      }
    }
    #endregion /* Public methods */
  }
}
