using System;
using System.ComponentModel;
namespace App.Variables
{
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;
  using Brimeto.Core.FileTransfer;

  // Request from device that send to device while a request
  //            Function Id = 43 
  //            Function Name = RunJtag
  //            Interface Id = 50
  //            RequestAttribute
  [Request]
  internal class RunJtagRequest : DeviceRequest<RunJtagRequest>
  {
    #region Constructor and Destructor
    /// <summary>
    /// JtagEnable defaults to an explicit false, and JtagCommand to an empty string.
    /// </summary>
    public RunJtagRequest()
    {
      JtagCommand = new TStringA();
      JtagEnable = new TBool(false);
    }

    /// <summary>
    /// Stores both arguments without a null check.
    /// </summary>
    public RunJtagRequest(TStringA pJtagCommand, TBool pJtagEnable)
    {
      JtagCommand = pJtagCommand;
      JtagEnable = pJtagEnable;
    }
    #endregion /* Constructor  and Destructor */

    #region User Public members declaration
    TStringA JtagCommand_;
    public TStringA JtagCommand
    {
      get
      {
        return this.JtagCommand_;
      }
      set
      {
        this.JtagCommand_ = value;
      }
    }
    TBool JtagEnable_;
    public TBool JtagEnable
    {
      get
      {
        return this.JtagEnable_;
      }
      set
      {
        this.JtagEnable_ = value;
      }
    }
    #endregion /* User Public members declaration */

    #region User Properties

    // Request from device that send to device while a request.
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
    /// The command string goes first, then the enable flag; ParseBinaryStream must keep this order.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        this.JtagCommand.ToBinaryStream(writer);
        this.JtagEnable.ToBinaryStream(writer);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    /// <summary>
    /// The count argument is unused.
    /// </summary>
    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        Globals.UnPack<TStringA>(reader, out JtagCommand_);
        // Ok is set before JtagEnable is read. If that read throws, the handler replaces it with
        // NoSupport, but JtagCommand_ already holds the new value.
        Parsed = ParsedStatus.Ok;
        Globals.UnPack<TBool>(reader, out JtagEnable_);
      }
      catch (Exception ex)
      {
        Parsed = ParsedStatus.NoSupport;
        throw;
      }
    }
    #endregion /* Public methods */
  }
}
