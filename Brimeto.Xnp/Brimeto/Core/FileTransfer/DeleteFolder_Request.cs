/*
 * Carries the DeleteFolder request, a file area and a folder name that ToBinaryStream writes and
 * ParseBinaryStream reads back in matching order. Function id 16 and interface id 16 are the same
 * number here but are separate values, both matched by DeleteFolder_Response.
 */
namespace Brimeto.Core.FileTransfer
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

  
  [Request]
  internal class DeleteFolder_Request : DeviceRequest<DeleteFolder_Request>
  {
    private FileArea fileArea;
    private TStringA folderName;

    public const Byte Id = 16;

    public DeleteFolder_Request()
    {
      // Defaults are FileArea.None and a new TStringA, so writing a default-built request does not
      // hit a null name.
      this.fileArea = FileArea.None;
      this.folderName = new TStringA();
    }

    public DeleteFolder_Request(FileArea fileArea, TStringA folderName)
    {
      this.fileArea = fileArea;
      this.folderName = folderName;
    }

    public FileArea FileArea
    {
      set { this.fileArea = value; }
      get { return this.fileArea; }
    }
    public TStringA FolderName
    {
      set { this.folderName = value; }
      get { return this.folderName; }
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
      get { return "DeleteFolder"; }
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
        // Area then name is the wire layout ParseBinaryStream expects.
        CalrivoSerializeRoot.WriteEnum<FileArea>(this.fileArea, writer);
        this.folderName.ToBinaryStream(writer);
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
        Globals.UnPack(reader, out this.folderName);
        // Reached only after both reads succeed.
        this.Parsed = ParsedStatus.Complete;
      }
      catch (Exception)
      {
        // Marked Failed before rethrowing, so a partial read leaves a visible status.
        this.Parsed = ParsedStatus.Failed;
        throw;
      }
    }
  }
}
