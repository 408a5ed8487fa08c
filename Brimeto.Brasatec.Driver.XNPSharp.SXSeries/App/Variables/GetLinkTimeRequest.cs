using System;
using System.ComponentModel;
namespace App.Variables
{
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;
  using Brimeto.Core.FileTransfer;

  // Request from device that send to device while a request
  //            Function Id = 42 
  //            Function Name = GetLinkTime
  //            Interface Id = 50
  //            RequestAttribute
  [Request]
  internal class GetLinkTimeRequest : DeviceRequest<GetLinkTimeRequest>
  {
    #region User Properties

    // Request from device that send to device while a request.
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
    /// <summary>
    /// Writes nothing: this request carries no parameters, so its payload is empty.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
    }

    // No parameters.
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      // Parsing reads nothing and only marks the message Ok; any bytes present in the stream are
      // left unread.
      try
      {
        Parsed = ParsedStatus.Ok;
      }
      catch (Exception ex)
      {
        // Only a failure in the assignment itself could reach this handler, since nothing is read.
        Parsed = ParsedStatus.NoSupport;
        throw;
      }
    }
    #endregion /* Public methods */
  }
}
