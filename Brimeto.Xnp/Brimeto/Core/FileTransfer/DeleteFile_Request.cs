/*
 * Carries the DeleteFile request: a file area and a file name, serialized by ToBinaryStream and
 * rebuilt by ParseBinaryStream in the same order. Function id 13 and interface id 16 match
 * DeleteFile_Response.
 */
namespace Brimeto.Core.FileTransfer
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

  
  [Request]
  internal class DeleteFile_Request : DeviceRequest<DeleteFile_Request>
  {
    private FileArea fileArea;
    private TStringA fileName;

    public const Byte Id = 13;

    public DeleteFile_Request()
    {
      // Defaults keep both fields non-null, so ToBinaryStream can dereference fileName even if
      // nothing was set first.
      this.fileArea = FileArea.None;
      this.fileName = new TStringA();
    }

    public DeleteFile_Request(FileArea fileArea, TStringA fileName)
    {
      this.fileArea = fileArea;
      this.fileName = fileName;
    }

    public FileArea FileArea
    {
      set { this.fileArea = value; }
      get { return this.fileArea; }
    }
    public TStringA FileName
    {
      set { this.fileName = value; }
      get { return this.fileName; }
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
      get { return "DeleteFile"; }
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
        // The enum precedes the name on the wire; ParseBinaryStream mirrors this order and must be
        // changed in step with it.
        CalrivoSerializeRoot.WriteEnum<FileArea>(this.fileArea, writer);

        this.fileName.ToBinaryStream(writer);
      }
      catch (Exception)
      {
        throw;
      }
    }

    public override void ParseBinaryStream(BinaryReader reader, Int32 count)
    {
      try
      {
        this.fileArea = (FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);

        Globals.UnPack(reader, out this.fileName);

        this.Parsed = ParsedStatus.Complete;
      }
      catch (Exception)
      {
        // Failed is set before the rethrow, so the object's state shows the incomplete parse to
        // anyone inspecting it afterwards.
        this.Parsed = ParsedStatus.Failed;
        throw;
      }
    }
  }
}
