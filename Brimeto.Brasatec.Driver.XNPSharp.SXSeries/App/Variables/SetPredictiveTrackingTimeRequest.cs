using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
    //SetPredictiveTrackingTime


	/// <summary>
	/// Before start tracking, user must firstly setup predictive tracking time. The default
	///             value is 100 ms. TS will compute motor speed according to the predictive time and
	///             prism relatively velocity. This method is used to speed up tracking nad maintains
	///             tracking stability.
	/// </summary>
	[RequestAttribute()]
	internal class SetPredictiveTrackingTimeRequest : DeviceRequest< SetPredictiveTrackingTimeRequest >
	{
		
		/// <summary>
		/// The single TU32 sent for function 61 is the predictive tracking time.
		/// </summary>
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
        
		
		/// <summary>
		/// A new TU32 is used as the default value of the tracking time.
		/// </summary>
		public SetPredictiveTrackingTimeRequest()
		{
			trackingTime = new TU32();
		}
		
		public SetPredictiveTrackingTimeRequest(TU32  trackingTimeValue )
		{
			trackingTime = trackingTimeValue;
		}
		
		[System.ComponentModel.DefaultValueAttribute(false)]
		public override bool IsInternal { get { return false; } }
		
		/// <summary>Function Id.</summary>
		public const Byte FunctionId = 61;
		
		/// <summary>Function Id.</summary>
		public override byte Func_Id
		{
			get { return 61; }
		}
		
		/// <summary>Function Name.</summary>
		public override string Func_Name { get { return "SetPredictiveTrackingTime"; } }
		
		/// <summary>Interface Id.</summary>
		public override byte Func_InterfaceId
		{
			get { return 14; }
		}
		
		public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }
		
		/// <summary>
		/// The payload is only the TU32 tracking time, with no header or count.
		/// </summary>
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
				// ParseBinaryStream reads back the same single TU32 that ToBinaryStream writes.
				Globals.UnPack<TU32>(reader, out this.trackingTime);
				base.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception ex)
			{
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
    //SetPredictiveTrackingTime


	/// <summary>
	/// Response of setting predictive tracking time.
	/// </summary>
	[ResponseAttribute()]
	internal class SetPredictiveTrackingTimeResponse : DeviceResponse< SetPredictiveTrackingTimeResponse >
	{
		
        
		/// <summary>Function Id.</summary>
		public const Byte FunctionId = 61;
		
		/// <summary>
		/// The reply to setting the tracking time is empty and only acknowledges function 61.
		/// </summary>
		public SetPredictiveTrackingTimeResponse()
		{
		}
		
		[System.ComponentModel.DefaultValueAttribute(false)]
		public override bool IsInternal { get { return false; } }
		
		/// <summary>Function Id.</summary>
		public override byte Func_Id
		{
			get { return 61; }
		}
		
		/// <summary>Function Name.</summary>
		public override string Func_Name { get { return "SetPredictiveTrackingTime"; } }
		
		/// <summary>Interface Id.</summary>
		public override byte Func_InterfaceId
		{
			get { return 14; }
		}
		
		public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }
		
		/// <summary>
		/// The reply has no payload.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer) {}

		/// <summary>
		/// Nothing is read, and Parsed is always set to Ok.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				base.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception ex)
			{
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
