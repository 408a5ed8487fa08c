using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
    //RelativeTurnTo


	/// <summary>
	/// Releative turn to. Rotate the motorized head by the specified horizontal and vertical
	///             angles from the current position. The head comes to a stop at a position corresponding
	///             to these angles from its position when the method was called. Positive horizontal
	///             angles will rotate the head CW if viewed from directly above. Positive vertical
	///             angles will raise the telescope above the horizontal (i.e. will rotate the telescope
	///             up). Negative angles will rotate the motors in the opposite directions.
	/// </summary>
	[RequestAttribute()]
	internal class RelativeTurnToRequest2 : DeviceRequest< RelativeTurnToRequest2 >
	{
		
		/// <summary>
		/// The write order in ToBinaryStream and the read order in ParseBinaryStream are angle,
		/// then horizontal, then vertical. Both must keep that order so a round trip lines up field
		/// for field.
		/// </summary>
		private TD64  angle;
		private TD64  horizontal;
		private TD64  vertical;
		
		public TD64  Angle
		
		{
			get
			{
				return angle;
			}
			set
			{
				angle = value;
			}
		}
		public TD64  Horizontal
		
		{
			get
			{
				return horizontal;
			}
			set
			{
				horizontal = value;
			}
		}
		public TD64  Vertical
		
		{
			get
			{
				return vertical;
			}
			set
			{
				vertical = value;
			}
		}
        
		
		/// <summary>
		/// Each field starts as a fresh TD64, so all three are non-null and can be serialized
		/// before any property is set.
		/// </summary>
		public RelativeTurnToRequest2()
		{
			angle = new TD64();
			horizontal = new TD64();
			vertical = new TD64();
		}
		
		public RelativeTurnToRequest2(TD64  angleValue, TD64 horizontalValue, TD64 verticalValue )
		{
			angle = angleValue;
			horizontal = horizontalValue;
			vertical = verticalValue;
		}
		
		[System.ComponentModel.DefaultValueAttribute(false)]
		public override bool IsInternal { get { return false; } }
		
		/// <summary>Function Id.</summary>
		public const Byte FunctionId = 56;
		
		/// <summary>Function Id.</summary>
		public override byte Func_Id
		{
			// This must equal FunctionId (56). The matching response class uses the same id, which
			// is how a reply is paired with this request.
			get { return 56; }
		}
		
		/// <summary>Function Name.</summary>
		public override string Func_Name { get { return "RelativeTurnTo"; } }
		
		/// <summary>Interface Id.</summary>
		public override byte Func_InterfaceId
		{
			// Every message in these files reports interface 14. Changing it here alone would send
			// this command to a different interface than its response.
			get { return 14; }
		}
		
		/// <summary>
		/// The requests that start or estimate a scan return 5 here. The others return 0.
		/// </summary>
		public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }
		
		/// <summary>
		/// Three TD64 values are written back to back with no count or tag. The receiver relies on
		/// position alone to tell them apart.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)angle).ToBinaryStream(writer);
			 ((DeviceValueType)this.horizontal).ToBinaryStream(writer);  ((DeviceValueType)this.vertical).ToBinaryStream(writer);
			}
			catch (System.Exception ex)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// Each UnPack consumes one TD64 from the reader. A short stream throws partway
				// through, leaving the earlier fields already overwritten.
				Globals.UnPack<TD64>(reader, out angle);
				Globals.UnPack<TD64>(reader, out this.horizontal);				Globals.UnPack<TD64>(reader, out this.vertical);				base.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception ex)
			{
				// Parsed is marked Failed before the rethrow, so callers that catch the exception
				// can still see that the decode did not complete.
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
