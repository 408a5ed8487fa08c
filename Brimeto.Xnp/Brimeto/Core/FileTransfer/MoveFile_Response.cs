/*
 * Carries the MoveFile response, which has no payload: ToBinaryStream writes nothing and
 * ParseBinaryStream only sets Parsed to Complete. Id 12, the MoveFile name and interface id 16
 * pair it with MoveFile_Request.
 */
namespace Brimeto.Core.FileTransfer
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

  
  [Response]
  internal class MoveFile_Response : DeviceResponse<MoveFile_Response>
  {
    public const Byte Id = 12;

    public MoveFile_Response()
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
      get { return "MoveFile"; }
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
    /// No bytes are written.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
    }

    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        // Nothing is read, so the reader's position is left unchanged.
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
