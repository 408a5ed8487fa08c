/*
 * Describes a call that sends no arguments and a reply that carries one TU32 lifetime value. Both
 * classes declare function 57 on interface 14 with a default timeout of 0. The request writes no
 * bytes, and its parse step only marks it Ok. The response's ToBinaryStream and ParseBinaryStream
 * both handle only the lifetime field, so a body written by one can be read back by the other.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
    //EstimateScanBatteryLifeTime


	/// <summary>
	/// Initializes a new request to estimate scan battery life time.
	/// </summary>
	[RequestAttribute()]
	internal class EstimateScanBatteryLifeTimeRequest : DeviceRequest< EstimateScanBatteryLifeTimeRequest >
	{
		
        
		/// <summary>Function Id.</summary>
		public const Byte FunctionId = 57;
		
		/// <summary>
		/// Nothing to initialize, because the request has no fields.
		/// </summary>
		public EstimateScanBatteryLifeTimeRequest()
		{
		}
		
		[System.ComponentModel.DefaultValueAttribute(false)]
		public override bool IsInternal { get { return false; } }
		
		/// <summary>Function Id.</summary>
		public override byte Func_Id
		{
			// Returns a literal equal to the FunctionId constant, so both must be changed together
			// or the class reports two different ids.
			get { return 57; }
		}
		
		/// <summary>Function Name.</summary>
		public override string Func_Name { get { return "EstimateScanBatteryLifeTime"; } }
		
		/// <summary>Interface Id.</summary>
		public override byte Func_InterfaceId
		{
			get { return 14; }
		}
		
		public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }
		
		/// <summary>
		/// Empty body, so the request is sent with no payload bytes.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer) {}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// The count argument is not consulted, and with nothing to read, parsing always
				// ends in Ok.
				base.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception ex)
			{
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
    //EstimateScanBatteryLifeTime


	/// <summary>
	/// Response of estimating scan battery life time.
	/// </summary>
	[ResponseAttribute()]
	internal class EstimateScanBatteryLifeTimeResponse : DeviceResponse< EstimateScanBatteryLifeTimeResponse >
	{
		
		private TU32  lifetime;
		
		public TU32  Lifetime
		
		{
			get
			{
				return lifetime;
			}
			set
			{
				lifetime = value;
			}
		}
        
		
		public EstimateScanBatteryLifeTimeResponse()
		{
			// A default instance holds a fresh TU32 until ParseBinaryStream replaces it.
			lifetime = new TU32();
		}
		
		public EstimateScanBatteryLifeTimeResponse(TU32  lifetimeValue )
		{
			lifetime = lifetimeValue;
		}
		
		[System.ComponentModel.DefaultValueAttribute(false)]
		public override bool IsInternal { get { return false; } }
		
		/// <summary>Function Id.</summary>
		public const Byte FunctionId = 57;
		
		/// <summary>Function Id.</summary>
		public override byte Func_Id
		{
			get { return 57; }
		}
		
		/// <summary>Function Name.</summary>
		public override string Func_Name { get { return "EstimateScanBatteryLifeTime"; } }
		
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
				((DeviceValueType)this.lifetime).ToBinaryStream(writer);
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
				// Parsed becomes Ok only after UnPack returns. If UnPack throws on a short or bad
				// stream, the catch block records Failed instead.
				Globals.UnPack<TU32>(reader, out this.lifetime);
				base.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception ex)
			{
				base.Parsed = ParsedStatus.Failed;
				// Bare throw passes on the original exception and its stack trace after the Failed
				// status has been stored.
				throw;
			}
		}
	}
}
