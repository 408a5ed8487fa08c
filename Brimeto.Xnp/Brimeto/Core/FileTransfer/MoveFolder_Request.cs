/*
 * Carries the MoveFolder request: source area and folder name, then destination area and folder
 * name. ToBinaryStream writes the two pairs source first and ParseBinaryStream reads them back in
 * that order, recording Complete or Failed in Parsed. Function id 15 on interface 16 matches
 * MoveFolder_Response; the layout is the same as MoveFile_Request, with folder names in place of
 * file names.
 */
namespace Brimeto.Core.FileTransfer
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

  
  [Request]
  internal class MoveFolder_Request : DeviceRequest<MoveFolder_Request>
  {
    private FileArea fromFileArea;
    private TStringA fromFolderName;
    private FileArea toFileArea;
    private TStringA toFolderName;

    public const Byte Id = 15;

    public MoveFolder_Request()
    {
      // Defaults keep all four fields non-null, so a default-built request can be serialized.
      this.fromFileArea = FileArea.None;
      this.fromFolderName = new TStringA();
      this.toFileArea = FileArea.None;
      this.toFolderName = new TStringA();
    }

    public MoveFolder_Request(FileArea fromFileArea, TStringA fromFolderName, FileArea toFileArea, TStringA toFolderName)
    {
      this.fromFileArea = fromFileArea;
      this.fromFolderName = fromFolderName;
      this.toFileArea = toFileArea;
      this.toFolderName = toFolderName;
    }

    public FileArea FromFileArea
    {
      set { this.fromFileArea = value; }
      get { return this.fromFileArea; }
    }
    public TStringA FromFolderName
    {
      set { this.fromFolderName = value; }
      get { return this.fromFolderName; }
    }
    public FileArea ToFileArea
    {
      set { this.toFileArea = value; }
      get { return this.toFileArea; }
    }
    public TStringA ToFolderName
    {
      set { this.toFolderName = value; }
      get { return this.toFolderName; }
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

    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // Layout is fromFileArea, fromFolderName, toFileArea, toFolderName; ParseBinaryStream must
        // keep the same sequence or the pairs are read into the wrong fields.
        CalrivoSerializeRoot.WriteEnum<FileArea>(this.fromFileArea, writer);
        this.fromFolderName.ToBinaryStream(writer);
        CalrivoSerializeRoot.WriteEnum<FileArea>(this.toFileArea, writer);
        this.toFolderName.ToBinaryStream(writer);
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
        this.fromFileArea = (FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
        Globals.UnPack(reader, out this.fromFolderName);
        this.toFileArea = (FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
        Globals.UnPack(reader, out this.toFolderName);
        // Set only after all four reads succeed.
        this.Parsed = ParsedStatus.Complete;
      }
      catch (Exception)
      {
        // On failure, any fields read before the error keep their new values, so Failed is what
        // tells that the object is incomplete.
        this.Parsed = ParsedStatus.Failed;
        throw;
      }
    }
  }
}
