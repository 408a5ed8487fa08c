/*
 * Defines a resume call with no arguments, using function 63 on interface 14 with a default
 * timeout of 0. Its response returns one TStringA message. The request serializes to nothing, and
 * its parse step only reports Ok. The response sends its message through
 * DeviceValueType.ToBinaryStream and reads it back with Globals.UnPack. It marks Parsed as Ok
 * after a successful read, or as Failed before it rethrows.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
    //ResumeScanV2


	/// <summary>
	/// New version of resume scanning. It is intended for devices that support it.
	/// </summary>
	[RequestAttribute()]
	internal class ResumeScanV2Request : DeviceRequest< ResumeScanV2Request >
	{
		
        
		/// <summary>Function Id.</summary>
		public const Byte FunctionId = 63;
		
		/// <summary>
		/// Nothing to initialize, because the request carries no data.
		/// </summary>
		public ResumeScanV2Request()
		{
		}
		
		[System.ComponentModel.DefaultValueAttribute(false)]
		public override bool IsInternal { get { return false; } }
		
		/// <summary>Function Id.</summary>
		public override byte Func_Id
		{
			// Returns the same number as the FunctionId constant, so keep the two equal when
			// editing.
			get { return 63; }
		}
		
		/// <summary>Function Name.</summary>
		public override string Func_Name { get { return "ResumeScanV2"; } }
		
		/// <summary>Interface Id.</summary>
		public override byte Func_InterfaceId
		{
			get { return 14; }
		}
		
		public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }
		
		/// <summary>
		/// The request writes no body bytes.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer) {}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// count is ignored, and this path always records Ok.
				base.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception ex)
			{
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
    //ResumeScanV2


	/// <summary>
	/// Response of new version of resume scanning.
	/// </summary>
	[ResponseAttribute()]
	internal class ResumeScanV2Response : DeviceResponse< ResumeScanV2Response >
	{
		
		private TStringA message;
		
		public TStringA Message
		
		{
			get
			{
				return this.message;
			}
			set
			{
				this.message = value;
			}
		}
        
		
		public ResumeScanV2Response()
		{
			// A new response starts with a freshly constructed TStringA, which parsing then
			// replaces.
			message = new TStringA();
		}
		
		public ResumeScanV2Response(TStringA messageValue )
		{
			message = messageValue;
		}
		
		[System.ComponentModel.DefaultValueAttribute(false)]
		public override bool IsInternal { get { return false; } }
		
		/// <summary>Function Id.</summary>
		public const Byte FunctionId = 63;
		
		/// <summary>Function Id.</summary>
		public override byte Func_Id
		{
			get { return 63; }
		}
		
		/// <summary>Function Name.</summary>
		public override string Func_Name { get { return "ResumeScanV2"; } }
		
		/// <summary>Interface Id.</summary>
		public override byte Func_InterfaceId
		{
			get { return 14; }
		}
		
		public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }
		
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)this.message).ToBinaryStream(writer);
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
				// The message makes up the whole reply body, and UnPack reads it without using
				// count. Ok follows only if the read returns normally.
				Globals.UnPack<TStringA>(reader, out this.message);
				base.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception ex)
			{
				base.Parsed = ParsedStatus.Failed;
				// The exception is rethrown after the Failed status has been set.
				throw;
			}
		}
	}
}
