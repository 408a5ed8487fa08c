using System;
using System.ComponentModel;
namespace App.Variables
{
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;
  using Brimeto.Core.FileTransfer;

  // Response from device that send while a request
  //            Function Id = 15 
  //            Function Name = FwUpdate
  //            Interface Id = 50
  //            ResponseAttribute
  [Response]
  internal class FwUpdateResponse : DeviceResponse<FwUpdateResponse>
  {
    #region User Properties

    // Response from device that send while a request.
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
        return 0x0003;
      }
    }
    #endregion /* User Properties */

    #region Public methods
    /// <summary>
    /// Writes nothing: the reply carries no fields.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
    }

    // No parameters.
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      // Reads nothing, so an error code from the device, if one is present, is not picked up here.
      try
      {
        Parsed = ParsedStatus.Ok;
      }
      catch (Exception ex)
      {
        // Only a failure in the assignment itself could reach this handler.
        Parsed = ParsedStatus.NoSupport;
        throw;
      }
    }
    #endregion /* Public methods */
  }
}
