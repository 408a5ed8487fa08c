using System;
using System.ComponentModel;
namespace App.Variables
{
  using System.IO;
  using Brimeto.Types;
  using Brimeto.Types.Devices;
  using Brimeto.Core.FileTransfer;

  // Request from device that send to device while a request
  //            Function Id = 16 
  //            Function Name = QueryJtag
  //            Interface Id = 50
  //            RequestAttribute
  [Request]
  internal class QueryJtagRequest : DeviceRequest<QueryJtagRequest>
  {
    #region Constructor and Destructor
    /// <summary>
    /// Starts from an empty query string so serialization never meets a null.
    /// </summary>
    public QueryJtagRequest()
    {
      Query = new TStringA();
    }

    /// <summary>
    /// Stores the query as given, without a null check.
    /// </summary>
    public QueryJtagRequest(TStringA pQuery)
    {
      Query = pQuery;
    }
    #endregion /* Constructor  and Destructor */

    #region User Public members declaration
    TStringA Query_;
    public TStringA Query
    {
      get
      {
        return this.Query_;
      }
      set
      {
        this.Query_ = value;
      }
    }
    #endregion /* User Public members declaration */

    #region User Properties

    // Request from device that send to device while a request.
    //      Function Id = 16 
    //      Function Name = QueryJtag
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
    public const byte QueryJtagId = 16;
    public override byte Func_Id
    {
      // Return function ID.
      get
      {
        return QueryJtagId;
      }
    } // Func_Id

    // Function name.
    public override string Func_Name
    {
      // Return function name.
      get
      {
        return "QueryJtag";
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
    /// The whole request is a single TStringA; its length framing comes from TStringA, not from
    /// this class.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        this.Query.ToBinaryStream(writer);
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
        // Writes directly into the backing field through out, bypassing the setter.
        Globals.UnPack<TStringA>(reader, out Query_);
        // Marked Ok only once the query has been read in full.
        Parsed = ParsedStatus.Ok;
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
