/*
 * Carries the MoveFolder response, an empty message: no bytes are written or read, and parsing
 * only marks the object Complete. Id 15, the name and interface id 16 pair it with
 * MoveFolder_Request.
 */
namespace Brimeto.Core.FileTransfer
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

  
  [Response]
  internal class MoveFolder_Response : DeviceResponse<MoveFolder_Response>
  {
    public const Byte Id = 15;

    public MoveFolder_Response()
    {
    }

    [DefaultValue(false)]
    public override Boolean IsInternal
    {
      get { return false; }
    }

    public override Byte Func_Id
    {
      get { return Id; }
    }

    public override String Func_Name
    {
      get { return "MoveFolder"; }
    }

    public override Byte Func_InterfaceId
    {
      get { return 16; }
    }

    public override TU16 DefaultTimeOut
    {
      get { return 30; }
    }

    /// <summary>
    /// The response contributes no bytes.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
    }

    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        // The reader is not advanced, since this response has no fields.
        this.Parsed = ParsedStatus.Complete;
      }
      catch (Exception)
      {
        this.Parsed = ParsedStatus.Failed;
        throw;
      }
    }
  }
}
