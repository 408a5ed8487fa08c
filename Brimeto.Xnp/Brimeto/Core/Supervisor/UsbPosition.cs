/*
 * Pairs a 32-bit hub-chain value with a DeviceInstance as a binary-serializable value that
 * compares field by field. Both fields are written and read in the same order, hub chain first.
 * ParseBinaryStream sets Parsed to Complete or Failed. The == and != operators run their null
 * checks and then hand off to Equals.
 */
using System;

using Brimeto.Types.Devices;
using Brimeto.Types;
using System.IO;
using Brimeto.Types.Diagnostics;
using Brimeto.Core.CommonTypes;

namespace Brimeto.Core.Supervisor
{
  [Data]
  class UsbPosition : DeviceValueType
  {
    private TU32 xnpHubChain;
    private DeviceInstance instance;
    public const ushort TypeId = 65282;
    /// <summary>
    /// Both fields start as empty instances, so Equals and ToBinaryStream have objects to work on
    /// before any parse.
    /// </summary>
    public UsbPosition()
    {
      xnpHubChain = new TU32();
      instance = new DeviceInstance();
    }
    public UsbPosition( TU32 xnpHubChain, DeviceInstance instance )
    {
      this.xnpHubChain = xnpHubChain;
      this.instance = instance;
    }
    public TU32 XnpHubChain
    {
      get { return xnpHubChain; }
      set { xnpHubChain = value; }
    }
    public DeviceInstance Instance
    {
      get { return instance; }
      set { instance = value; }
    }
    public override ushort Type_Id
    {
      get { return TypeId; }
    }
    /// <summary>
    /// A constant hash stays consistent with the field-wise Equals.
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
      } else if( obj.GetType() == typeof( UsbPosition ) )
      {
        var objt = (UsbPosition)obj;
        // The hub chain is compared first, and a mismatch returns false without comparing the
        // instance.
        if( xnpHubChain.Equals( objt.xnpHubChain ) )
        {
        } else
        {
          return false;
        }
        if( instance.Equals( objt.instance ) )
        {
        } else
        {
          return false;
        }
        return true;
      } else {
        return base.Equals( obj );
      }
    }
    public static bool operator ==( UsbPosition a, UsbPosition b )
    {
      // The object casts skip this operator; null == null is true, and a null left side with a
      // non-null right side is false.
      if( (object)a == null && (object)b == null )
      {
        return true;
      }
      if( (object)a != null)
      {
        return a.Equals( b );
      } else
      {
        return false;
      }
    }
    public static bool operator !=( UsbPosition a, UsbPosition b )
    {
      return !( a == b );
    }
    #endregion

    public override void ToBinaryStream( BinaryWriter writer )
    {
      try
      {
        // Writes through the properties, which return the same fields that ParseBinaryStream
        // fills, in the same order.
        XnpHubChain.ToBinaryStream( writer );
        Instance.ToBinaryStream( writer );
      }
      catch( Exception e ) { throw; }
    }

    /// <summary>
    /// Read a XNP formated binary stream.  Setting the ParsedStatus to the apropriate indicator.
    /// </summary>
    /// <param name="reader">
    /// The BinaryReader setup to read a XNP formated binary stream
    /// </param>
    public override void ParseBinaryStream( BinaryReader reader, int count )
    {
      try
      {
        Globals.UnPack( reader, out xnpHubChain );
        Globals.UnPack( reader, out instance );
        // Reached only when both unpacks succeed; a failure sets Failed and rethrows.
        Parsed = ParsedStatus.Complete;
      }
      catch( Exception e )
      {
        Parsed = ParsedStatus.Failed;
        throw;
      }
    }
  }
}
