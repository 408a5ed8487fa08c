/*
 * Wraps a TArray of CameraStatus entries as one device variable. It writes the list through the
 * array's own ToBinaryStream and reads it back with a single UnPack call. Its Category returns 1,
 * and equality is delegated to the list.
 */
using System;
using System.Runtime.CompilerServices;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
  [Variable]
  internal class ItemListData : VariableType
  {
    private TArray<CameraStatus> items;
    public const ushort TypeCode = 6967;

    public ItemListData()
    {
      this.items = new TArray<CameraStatus>();
    }

    public ItemListData(TArray<CameraStatus> items)
    {
      this.items = items;
    }

    /// <summary>
    /// Exposes the list as a plain CameraStatus array through TArray's explicit conversions, in
    /// both directions.
    /// </summary>
    public CameraStatus[] Items
    {
      get
      {
        return (CameraStatus[]) this.items;
      }
      set
      {
        this.items = (TArray<CameraStatus>) value;
      }
    }

    public override ushort Variable_Id
    {
      get
      {
        return 6967;
      }
    }

    public override ushort Category
    {
      get
      {
        return 1;
      }
    }

    public override byte Func_InterfaceId
    {
      get
      {
        return 27;
      }
    }

    public override int GetHashCode()
    {
      return 0;
    }

    /// <summary>
    /// Equality rests entirely on TArray.Equals for the two lists. An object of any other exact
    /// type is judged by the base class.
    /// </summary>
    public override bool Equals(object obj)
    {
      if (obj == null)
        return false;
      if (obj.GetType() != typeof (ItemListData))
        return base.Equals(obj);
      ItemListData other = (ItemListData) obj;
      if (this.items.Equals(other.items))
        return true;
      return false;
    }

    public static bool operator ==(ItemListData left, ItemListData right)
    {
      if ((object) left == null)
      {
        if ((object) right == null)
          return true;
      }
      if ((object) left != null)
        return left.Equals((object) right);
      return false;
    }

    public static bool operator !=(ItemListData left, ItemListData right)
    {
      return !(left == right);
    }

    /// <summary>
    /// The catch only rethrows, so a failed write leaves the Parsed status as it was.
    /// </summary>
    public override void ToBinaryStream(BinaryWriter writer)
    {
      try
      {
        this.items.ToBinaryStream(writer);
      }
      catch (Exception ex)
      {
        throw;
      }
    }

    public override void ParseBinaryStream(BinaryReader reader, int count)
    {
      try
      {
        // UnPack assigns the field directly through out. Success is marked only after it returns.
        Globals.UnPack<TArray<CameraStatus>>(reader, out this.items);
        this.Parsed = ParsedStatus.Parsed;
      }
      catch (Exception ex)
      {
        this.Parsed = ParsedStatus.ParsedWithException;
        throw;
      }
    }
  }
}
