/*
 * Carries the MoveFile request: a source area and file name plus a destination area and file name.
 * ToBinaryStream writes them as two area-then-name pairs, source first, and ParseBinaryStream
 * reads the pairs back in the same order, setting Parsed to Complete or Failed. Function id 12 on
 * interface 16 matches MoveFile_Response.
 */
namespace Brimeto.Core.FileTransfer
{
  using System;
  using System.ComponentModel;
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;

  
  [Request]
  internal class MoveFile_Request : DeviceRequest<MoveFile_Request>
  {
    private FileArea fromFileArea;
    private TStringA fromFileName;
    private FileArea toFileArea;
    private TStringA toFileName;

    public const Byte Id = 12;

    public MoveFile_Request()
    {
      // All four fields get defaults, so none is null when ToBinaryStream runs on a default-built
      // request.
      this.fromFileArea = FileArea.None;
      this.fromFileName = new TStringA();
      this.toFileArea = FileArea.None;
      this.toFileName = new TStringA();
    }

    /// <summary>
    /// Arguments are stored as given; passing null for a name makes a later ToBinaryStream throw
    /// when it dereferences that field.
    /// </summary>
    public MoveFile_Request(FileArea fromFileArea, TStringA fromFileName, FileArea toFileArea, TStringA toFileName)
    {
      this.fromFileArea = fromFileArea;
      this.fromFileName = fromFileName;
      this.toFileArea = toFileArea;
      this.toFileName = toFileName;
    }

    public FileArea FromFileArea
    {
      set { this.fromFileArea = value; }
      get { return this.fromFileArea; }
    }
    public TStringA FromFileName
    {
      set { this.fromFileName = value; }
      get { return this.fromFileName; }
    }
    public FileArea ToFileArea
    {
      set { this.toFileArea = value; }
      get { return this.toFileArea; }
    }
    public TStringA ToFileName
    {
      set { this.toFileName = value; }
      get { return this.toFileName; }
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

    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        // Wire layout is fromFileArea, fromFileName, toFileArea, toFileName; swapping the pairs
        // here without changing ParseBinaryStream would read source values into the to fields.
        CalrivoSerializeRoot.WriteEnum<FileArea>(this.fromFileArea, writer);
        this.fromFileName.ToBinaryStream(writer);
        CalrivoSerializeRoot.WriteEnum<FileArea>(this.toFileArea, writer);
        this.toFileName.ToBinaryStream(writer);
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
        Globals.UnPack(reader, out this.fromFileName);
        this.toFileArea = (FileArea)CalrivoSerializeRoot.ReadEnum<FileArea>(reader);
        Globals.UnPack(reader, out this.toFileName);
        this.Parsed = ParsedStatus.Complete;
      }
      catch (Exception)
      {
        // Failed marks the object even when only the first pair was read, since fields already
        // assigned keep their new values.
        this.Parsed = ParsedStatus.Failed;
        throw;
      }
    }
  }
}
