/*
 * Carries the ReadFile response: a TU32 count followed by a TBlob buffer, written by
 * ToBinaryStream and read back by ParseBinaryStream in that order. It uses function id 10 on
 * interface 16; unlike the other responses in this namespace, it carries a payload.
 */
namespace Brimeto.Core.FileTransfer
{
  using System;
  using System.ComponentModel;
  using System.IO;


  using Brimeto.Types;
  using Brimeto.Types.Devices;

  
  [Response]
  internal class ReadFile_Response : DeviceResponse<ReadFile_Response>
  {
    private TU32 count;
    private TBlob buffer;

    public const Byte Id = 10;

    public ReadFile_Response()
    {
      // Defaults keep both fields non-null, so a default-built response can be serialized.
      this.count = new TU32();
      this.buffer = new TBlob();
    }

    public ReadFile_Response(TU32 count, TBlob buffer)
    {
      this.count = count;
      this.buffer = buffer;
    }

    public TU32 Count
    {
      set { this.count = value; }
      get { return this.count; }
    }
    public TBlob Buffer
    {
      set { this.buffer = value; }
      get { return this.buffer; }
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
      get { return "ReadFile"; }
    }

    public override Byte Func_InterfaceId
    {
      get { return 16; }
    }

    public override TU16 DefaultTimeOut
    {
      get { return 30; }
    }

    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // Count goes before the buffer; ParseBinaryStream reads in the same order.
        this.count.ToBinaryStream(writer);

        this.buffer.ToBinaryStream(writer);
      }
      catch (Exception)
      {
        throw;
      }
    }

    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        // this.count is the field, not the method's count parameter of the same name.
        Globals.UnPack(reader, out this.count);

        Globals.UnPack(reader, out this.buffer);
        this.Parsed = ParsedStatus.Complete;
      }
      catch (Exception)
      {
        // Failed is set before the exception propagates to the caller.
        this.Parsed = ParsedStatus.Failed;
        throw;
      }
    }

    
  }
}
