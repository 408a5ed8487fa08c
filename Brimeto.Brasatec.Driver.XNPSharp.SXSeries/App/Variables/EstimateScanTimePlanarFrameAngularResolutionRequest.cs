/*
 * Models a request that asks for a planar frame scan-time estimate and the response that returns
 * it as a QuadValue. Both use function 59 on interface 14 with a default timeout of 5. The request
 * carries a ScanResolutionPreset, a ScanDefaults value and a TArray of TwoPointValue entries. It
 * only serializes, writing those three fields in a fixed order that defines its byte layout. The
 * response writes and reads its single QuadValue, and it reports Parsed as Ok only when that read
 * completes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
    //EstimateScanTimePlanarFrameAngularResolution


	/// <summary>
	/// Initializes a new request to estimate scanning time according to an angular resolution.
	/// </summary>
	[RequestAttribute()]
	internal class EstimateScanTimePlanarFrameAngularResolutionRequest : DeviceRequest< EstimateScanTimePlanarFrameAngularResolutionRequest >
	{
		
		/// <summary>
		/// Serialized first, through TrblSerializeRoot.WriteEnum.
		/// </summary>
		private ScanResolutionPreset  mode;
		
		/// <summary>
		/// Serialized second, also as an enum, directly after mode.
		/// </summary>
		private ScanDefaults  resolution;
		
		/// <summary>
		/// Serialized last, and its own ToBinaryStream decides how the entries appear on the wire.
		/// </summary>
		private TArray<TwoPointValue>  angles;
		
		public ScanResolutionPreset  Mode
		
		{
			get
			{
				return this.mode;
			}
			set
			{
				this.mode = value;
			}
		}
		public ScanDefaults  Resolution
		
		{
			get
			{
				return this.resolution;
			}
			set
			{
				this.resolution = value;
			}
		}
		/// <summary>
		/// Converts between the stored TArray and a plain array in both directions, so callers can
		/// work with TwoPointValue[] instead of TArray.
		/// </summary>
		public TwoPointValue[]  Angles
		
		{
			get
			{
				return (TwoPointValue[])  this.angles;
			}
			set
			{
				this.angles = (TArray<TwoPointValue>)value;
			}
		}
        
		
		public EstimateScanTimePlanarFrameAngularResolutionRequest()
		{
			// default() of an enum is its zero value, whether or not a member is named for it.
			mode = default(ScanResolutionPreset);
			resolution = default(ScanDefaults);
			// Gives angles a value at construction, so a default-built request can be serialized
			// without setting Angles first.
			angles = new TArray<TwoPointValue>();
		}
		
		public EstimateScanTimePlanarFrameAngularResolutionRequest(ScanResolutionPreset  modeValue, ScanDefaults resolutionValue, TArray<TwoPointValue>  anglesValue )
		{
			this.mode = modeValue;
			this.resolution = resolutionValue;
			angles = anglesValue;
		}
		
		[System.ComponentModel.DefaultValueAttribute(false)]
		public override bool IsInternal { get { return false; } }
		
		/// <summary>Function Id.</summary>
		public const Byte FunctionId = 59;
		
		/// <summary>Function Id.</summary>
		public override byte Func_Id
		{
			get { return 59; }
		}
		
		/// <summary>Function Name.</summary>
		public override string Func_Name { get { return "EstimateScanTimePlanarFrameAngularResolution"; } }
		
		/// <summary>Interface Id.</summary>
		public override byte Func_InterfaceId
		{
			get { return 14; }
		}
		
		/// <summary>
		/// This request and its response both report 5, unlike the 0 used by the battery-life and
		/// scan-state calls.
		/// </summary>
		public override TU16 DefaultTimeOut { get { return (TU16)(ushort)5; } }
		
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Fields are written as mode, then resolution, then angles. Swapping any two of
				// these calls changes the byte layout that is sent.
				TrblSerializeRoot.WriteEnum<ScanResolutionPreset>(this.mode, writer); TrblSerializeRoot.WriteEnum<ScanDefaults>(this.resolution, writer);  this.angles.ToBinaryStream(writer);
			}
			catch (System.Exception ex)
			{
				throw;
			}
		}
	}
    //EstimateScanTimePlanarFrameAngularResolution


	/// <summary>
	/// Response of estimating scan time according to an angular resolution.
	/// </summary>
	[ResponseAttribute()]
	internal class EstimateScanTimePlanarFrameAngularResolutionResponse : DeviceResponse< EstimateScanTimePlanarFrameAngularResolutionResponse >
	{
		
		private QuadValue  estimate;
		
		public QuadValue  Estimate
		
		{
			get
			{
				return this.estimate;
			}
			set
			{
				this.estimate = value;
			}
		}
        
		
		public EstimateScanTimePlanarFrameAngularResolutionResponse()
		{
			// The estimate stays a fresh QuadValue until ParseBinaryStream overwrites it.
			estimate = new QuadValue();
		}
		
		public EstimateScanTimePlanarFrameAngularResolutionResponse(QuadValue estimateValue )
		{
			estimate = estimateValue;
		}
		
		[System.ComponentModel.DefaultValueAttribute(false)]
		public override bool IsInternal { get { return false; } }
		
		/// <summary>Function Id.</summary>
		public const Byte FunctionId = 59;
		
		/// <summary>Function Id.</summary>
		public override byte Func_Id
		{
			get { return 59; }
		}
		
		/// <summary>Function Name.</summary>
		public override string Func_Name { get { return "EstimateScanTimePlanarFrameAngularResolution"; } }
		
		/// <summary>Interface Id.</summary>
		public override byte Func_InterfaceId
		{
			get { return 14; }
		}
		
		public override TU16 DefaultTimeOut { get { return (TU16)(ushort)5; } }
		
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.estimate.ToBinaryStream(writer);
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
				// count is ignored, and UnPack reads one QuadValue from the stream. Parsed is set
				// to Ok only if that read returns without throwing.
				Globals.UnPack<QuadValue>(reader, out this.estimate);
				base.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception ex)
			{
				base.Parsed = ParsedStatus.Failed;
				// The Failed status is stored before the exception is rethrown unchanged.
				throw;
			}
		}
	}
}
