/*
 * Holds a boolean flag paired with a camera identifier as one device value tagged with type code
 * 0x1B0A, and moves it to and from a binary stream. ToBinaryStream writes the flag and then the
 * camera as an enum, and ParseBinaryStream reads them back in that same order, so the two methods
 * must change together. Two instances are equal when both the flag and the camera match.
 */
using System;
using System.IO;
using Brimeto.Sally.CameraS;
using Brimeto.Types;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[DataAttribute]
	[Obsolete]
	internal class CameraStatusValue : DeviceValueType
	{
		public const ushort TypeCode = 0x1B0A;
		private TBool flag;
		private CameraId camera;
		public TBool Flag
		{
			get
			{
				return flag;
			}
			set
			{
				flag = value;
			}
		}

		public CameraId Camera
		{
			get
			{
				return camera;
			}
			set
			{
				camera = value;
			}
		}

		/// <summary>
		/// Returns the same number as TypeCode, so the constant and this property have to stay
		/// equal.
		/// </summary>
		public override ushort Type_Id => 0x1B0A;

		public CameraStatusValue()
		{
			flag = new TBool();
			// Starts camera at IllegalCameraId, so a value that has not been parsed or assigned
			// names no real camera.
			camera = CameraId.IllegalCameraId;
		}

		public CameraStatusValue(TBool flagValue, CameraId cameraId)
		{
			flag = flagValue;
			camera = cameraId;
		}

		/// <summary>
		/// Every instance hashes to 0, so instances that Equals treats as equal always share a
		/// hash, whatever their fields hold.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}

		public override bool Equals(object obj)
		{
			// Only an object of exactly this runtime type, not a subclass, is compared field by
			// field; anything else goes to the base class.
			if (obj != null && obj.GetType() == typeof(CameraStatusValue))
			{
				CameraStatusValue other = (CameraStatusValue)obj;
				if (!flag.Equals(other.flag))
				{
					return false;
				}
				if (!camera.Equals(other.camera))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(CameraStatusValue left, CameraStatusValue right)
		{
			if ((object)left == null && (object)right == null)
			{
				return true;
			}
			if ((object)left == null)
			{
				return false;
			}
			return left.Equals(right);
		}

		public static bool operator !=(CameraStatusValue left, CameraStatusValue right)
		{
			return !(left == right);
		}

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				flag.ToBinaryStream(writer);
				TrblSerializeRoot.WriteEnum<CameraId>(camera, writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TBool>(reader, out flag);
				camera = (CameraId)TrblSerializeRoot.ReadEnum<CameraId>(reader);
				Parsed = ParsedStatus.ParsingSuccessful;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.ParsingFailed;
				throw;
			}
		}
	}
}
