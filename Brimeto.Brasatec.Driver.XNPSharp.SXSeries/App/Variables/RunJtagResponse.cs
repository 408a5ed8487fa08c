using System;
using System.ComponentModel;
namespace App.Variables
{
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;
  using Brimeto.Core.FileTransfer;

  // Response from device that send while a request
  //            Function Id = 43 
  //            Function Name = RunJtag
  //            Interface Id = 50
  //            ResponseAttribute
  [Response]
  internal class RunJtagResponse : DeviceResponse<RunJtagResponse>
  {
    #region User Properties

    // Response from device that send while a request.
    //      Function Id = 43 
    //      Function Name = RunJtag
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
    public const byte RunJtagId = 43;
    public override byte Func_Id
    {
      // Return function ID.
      get
      {
        return RunJtagId;
      }
    } // Func_Id

    // Function name.
    public override string Func_Name
    {
      // Return function name.
      get
      {
        return "RunJtag";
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
    /// Writes nothing: the reply carries no data, so receiving it is itself the acknowledgement.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
    }

    // No parameters.
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      // Reads nothing from the stream and only marks the message Ok.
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
