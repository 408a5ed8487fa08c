/*
 * Defines a query with no arguments and a reply that holds one TU32 predictive tracking time. Both
 * classes declare function 62 on interface 14 with a default timeout of 0. The request sends an
 * empty payload, and its parse step always reports Ok. The response serializes and parses only the
 * trackingTime field. Its Parsed status turns Ok only after the value has been unpacked, and turns
 * Failed before any exception is passed on.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
    //GetPredictiveTrackingTime


	/// <summary>
	/// This method is used to get the value of predictive tracking time.
	/// </summary>
	[RequestAttribute()]
	internal class GetPredictiveTrackingTimeRequest : DeviceRequest< GetPredictiveTrackingTimeRequest >
	{
		
        
		/// <summary>Function Id.</summary>
		public const Byte FunctionId = 62;
		
		/// <summary>
		/// No fields, so there is nothing to set up.
		/// </summary>
		public GetPredictiveTrackingTimeRequest()
		{
		}
		
		[System.ComponentModel.DefaultValueAttribute(false)]
		public override bool IsInternal { get { return false; } }
		
		/// <summary>Function Id.</summary>
		public override byte Func_Id
		{
			// Must stay equal to the FunctionId constant above, because this getter returns its
			// own literal.
			get { return 62; }
		}
		
		/// <summary>Function Name.</summary>
		public override string Func_Name { get { return "GetPredictiveTrackingTime"; } }
		
		/// <summary>Interface Id.</summary>
		public override byte Func_InterfaceId
		{
			get { return 14; }
		}
		
		public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }
		
		/// <summary>
		/// Writes nothing, so the query is sent without a body.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer) {}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// count is unused, and with no fields to read, parsing cannot fail here.
				base.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception ex)
			{
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
    //GetPredictiveTrackingTime


	/// <summary>
	/// Response to getting the value of predictive tracking time.
	/// </summary>
	[ResponseAttribute()]
	internal class GetPredictiveTrackingTimeResponse : DeviceResponse< GetPredictiveTrackingTimeResponse >
	{
		
		private TU32  trackingTime;
		
		public TU32  TrackingTime
		
		{
			get
			{
				return trackingTime;
			}
			set
			{
				trackingTime = value;
			}
		}
        
		
		public GetPredictiveTrackingTimeResponse()
		{
			// Until a reply is parsed, TrackingTime holds a freshly constructed TU32.
			trackingTime = new TU32();
		}
		
		public GetPredictiveTrackingTimeResponse(TU32  trackingTimeValue )
		{
			trackingTime = trackingTimeValue;
		}
		
		[System.ComponentModel.DefaultValueAttribute(false)]
		public override bool IsInternal { get { return false; } }
		
		/// <summary>Function Id.</summary>
		public const Byte FunctionId = 62;
		
		/// <summary>Function Id.</summary>
		public override byte Func_Id
		{
			get { return 62; }
		}
		
		/// <summary>Function Name.</summary>
		public override string Func_Name { get { return "GetPredictiveTrackingTime"; } }
		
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
				((DeviceValueType)this.trackingTime).ToBinaryStream(writer);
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
				// UnPack fills trackingTime straight from the reader. Ok is assigned only after it
				// returns, so a failed read never leaves the status at Ok.
				Globals.UnPack<TU32>(reader, out this.trackingTime);
				base.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception ex)
			{
				base.Parsed = ParsedStatus.Failed;
				// After Failed is recorded, throw; rethrows the original exception with its stack
				// trace.
				throw;
			}
		}
	}
}
