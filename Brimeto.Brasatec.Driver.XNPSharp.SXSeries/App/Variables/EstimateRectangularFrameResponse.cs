/*
 * Holds the reply to device function 4 (EstimatePanoramaRectangularFrame, interface 49): one
 * StatusRecordValue, the same reply shape as the polygonal estimate. Its binary form is exactly
 * that value's serialization, with nothing before or after it.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
	[Response]
	internal class EstimateRectangularFrameResponse : DeviceResponse<EstimateRectangularFrameResponse>
	{
		/// <summary>
		/// Equals what Func_Id returns and the FunctionId of EstimateRectangularFrameRequest.
		/// </summary>
		public const byte FunctionId = 4;

		private StatusRecordValue estimate;
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get
			{
				return false;
			}
		}
		public override byte Func_Id
		{
			get
			{
				return 4;
			}
		}
		public override string Func_Name
		{
			get
			{
				return "EstimatePanoramaRectangularFrame";
			}
		}
		public override byte Func_InterfaceId
		{
			get
			{
				return 49;
			}
		}
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 0;
			}
		}
		public StatusRecordValue Estimate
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
		public EstimateRectangularFrameResponse()
		{
			this.estimate = new StatusRecordValue();
		}
		public EstimateRectangularFrameResponse(StatusRecordValue estimate)
		{
			this.estimate = estimate;
		}
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				this.estimate.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}
		/// <summary>
		/// ParseSuccess is recorded only after the status record unpacks. On any exception Parsed
		/// becomes ParseError and the exception is rethrown.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<StatusRecordValue>(reader, out this.estimate);
				base.Parsed = ParsedStatus.ParseSuccess;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
	}
}
