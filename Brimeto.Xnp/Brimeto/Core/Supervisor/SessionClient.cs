/*
 * Describes one session client as a serializable value made of client info, a SessionClientType
 * enum, a 32-bit timeout and a temporary-gone flag. ToBinaryStream writes the four fields and
 * ParseBinaryStream reads them in the same order. The enum goes through the CalrivoSerializeRoot
 * enum helpers, while the other fields serialize themselves. Parsed shows whether the last parse
 * finished, and equality compares all four fields.
 */
using System;
using Brimeto.Types.Devices;
using Brimeto.Types;
using System.IO;
using Brimeto.Types.Diagnostics;

namespace Brimeto.Core.Supervisor
{
  [Data]
  class SessionClient : DeviceValueType
  {
    private ClientInfo client;
    private SessionClientType type;
    private TU32 timeout;
    private TBool temporaryGone;

    #region ctor
    public const ushort TypeId = 65285;
    /// <summary>
    /// Defaults are empty client info, SessionClientType.Unknown, an empty timeout and
    /// temporaryGone explicitly false.
    /// </summary>
    public SessionClient()
    {
      client = new ClientInfo();
      type = SessionClientType.Unknown;
      timeout = new TU32();
      temporaryGone = new TBool( false );
    }
    /// <summary>
    /// Stores the arguments as passed, with no null checks.
    /// </summary>
    public SessionClient( ClientInfo client, SessionClientType type, TU32 timeout, TBool temporaryGone )
    {
      this.client = client;
      this.type = type;
      this.timeout = timeout;
      this.temporaryGone = temporaryGone;
    }
    #endregion
    #region Binary Streaming
    public override void ToBinaryStream( BinaryWriter writer )
    {
      try
      {
        client.ToBinaryStream( writer );
        // The enum is written by the shared helper, and ParseBinaryStream must read it back with
        // ReadEnum at this same position, between the client info and the timeout.
        CalrivoSerializeRoot.WriteEnum( type, writer);
        timeout.ToBinaryStream( writer );
        temporaryGone.ToBinaryStream( writer );
      }
      catch( Exception e ) { throw; }
    }

    public override void ParseBinaryStream( BinaryReader reader, int count )
    {
      try
      {
        Globals.UnPack( reader, out client );
        // Reads the enum at the same position where WriteEnum put it, before the timeout.
        type = (SessionClientType)CalrivoSerializeRoot.ReadEnum<SessionClientType>( reader );
        Globals.UnPack( reader, out timeout );
        Globals.UnPack( reader, out temporaryGone );


        // Set only after all four fields are read; on any exception Parsed becomes Failed and the
        // exception reaches the caller.
        Parsed = ParsedStatus.Complete;
      }
      catch( Exception e )
      {
        Parsed = ParsedStatus.Failed;
        throw;
      }
    }
    #endregion
    public ClientInfo Client
    {
      get { return client; }
      set { client = value; }
    }
    public SessionClientType Type
    {
        get { return type; }
        set { type = value; }
    }
    public TU32 Timeout
    {
        get { return timeout; }
        set { timeout = value; }
    }
    public TBool TemporaryGone
    {
      get { return temporaryGone; }
      set { temporaryGone = value; }
    }
    public override ushort Type_Id
    {
      get { return TypeId; }
    }
    /// <summary>
    /// The constant hash agrees with Equals for every pair of equal instances.
    /// </summary>
    public override int GetHashCode()
    {
      return 0;
    }
    #region Equals
    public override bool Equals( object obj )
    {
      if( obj == null )
      {
        return false;
      } else if( obj.GetType() == typeof( SessionClient ) )
          {
            var obj_ = (SessionClient)obj;
            if( !( client.Equals( obj_.client ) == true ) )
            {
              return false;
            } else if( type.Equals( obj_.type ) ) {
            } else {
              return false;
            }
            if( timeout.Equals( obj_.timeout ) ) {
            } else {
              return false;
            }
            if( temporaryGone.Equals( obj_.temporaryGone ) ) {
            } else {
              return false;
            }

            return true;
          } else {
            return base.Equals( obj );
          }
    }
    public static bool operator ==( SessionClient a, SessionClient b )
    {
      // The object casts stop these null checks from calling this operator again; null == null is
      // true, and null == non-null is false.
      if( (object)a == null && (object)b == null )
      {
        return true;
      }
      if( (object)a != null) {
        return a.Equals( b );
      } else{
        return false;
      }
    }
    public static bool operator !=( SessionClient a, SessionClient b )
    {
      return !( a == b );
    }
    #endregion
  }
}
