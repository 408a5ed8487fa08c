/*
 * Carries the ListFolders request: a file area and a folder name, written by ToBinaryStream and
 * read back by ParseBinaryStream in the same sequence. It uses function id 17 on interface 16,
 * like the other file-transfer messages here, and has the same layout as CreateFolder_Request and
 * DeleteFolder_Request.
 */
namespace Brimeto.Core.FileTransfer
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

  
  [Request]
  internal class ListFolders_Request : DeviceRequest<ListFolders_Request>
  {
    private FileArea fileArea;
    private TStringA folderName;

    public const Byte Id = 17;

    public ListFolders_Request()
    {
      // Defaults keep both fields set, so a request built with no arguments can still be
      // serialized.
      this.fileArea = FileArea.None;
      this.folderName = new TStringA();
    }

    public ListFolders_Request(FileArea fileArea, TStringA folderName)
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
      get { return "ListFolders"; }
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
        // Area then name; changing this order means changing ParseBinaryStream too.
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
        this.Parsed = ParsedStatus.Complete;
      }
      catch (Exception)
      {
        // Status is recorded before rethrowing, so the failed parse stays visible on the object.
        this.Parsed = ParsedStatus.Failed;
        throw;
      }
    }
  }
}
