/*
 * Holds the five unsigned 32-bit results of function 4 on interface 51, set either by the
 * constructors or by reading a binary reply. ParseBinaryStream reads the five fields in a fixed
 * order: sample count, threshold, minimum level, maximum level, then error count. It marks the
 * response Parsed only after all five reads succeed. That read order is the wire layout, so
 * reordering the UnPack calls would shift every value that follows.
 */
using System;
using System.ComponentModel;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
	[Response]
	internal class RunStabilityTestResponse : DeviceResponse<RunStabilityTestResponse>
	{
		private TU32 sampleCount;
		private TU32 threshold;
		private TU32 minimumLevel;
		private TU32 maximumLevel;
		private TU32 errorCount;
		/// <summary>
		/// Equals the value Func_Id returns, so the two must be changed together.
		/// </summary>
		public const byte StabilityTestFunctionId = 4;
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
				return "RunStabilityTest";
			}
		}
		public override byte Func_InterfaceId
		{
			get
			{
				return 51;
			}
		}
		/// <summary>
		/// A default timeout of 120, the largest of any function in these files, where the setting
		/// functions use 2 or 0.
		/// </summary>
		public override TU16 DefaultTimeOut
		{
			get
			{
				return 120;
			}
		}
		public RunStabilityTestResponse()
		{
			// All five fields start at zero, so a response that has not been parsed reads as zeros
			// rather than null.
			this.sampleCount = new TU32(0u);
			this.threshold = new TU32(0u);
			this.minimumLevel = new TU32(0u);
			this.maximumLevel = new TU32(0u);
			this.errorCount = new TU32(0u);
		}
		public RunStabilityTestResponse(TU32 sampleCount, TU32 threshold, TU32 minimumLevel, TU32 maximumLevel, TU32 errorCount)
		{
			this.sampleCount = sampleCount;
			this.threshold = threshold;
			this.minimumLevel = minimumLevel;
			this.maximumLevel = maximumLevel;
			this.errorCount = errorCount;
		}
		public TU32 SampleCount
		{
			get
			{
				return this.sampleCount;
			}
			set
			{
				this.sampleCount = value;
			}
		}
		public TU32 Threshold
		{
			get
			{
				return this.threshold;
			}
			set
			{
				this.threshold = value;
			}
		}
		public TU32 MinimumLevel
		{
			get
			{
				return this.minimumLevel;
			}
			set
			{
				this.minimumLevel = value;
			}
		}
		public TU32 MaximumLevel
		{
			get
			{
				return this.maximumLevel;
			}
			set
			{
				this.maximumLevel = value;
			}
		}
		public TU32 ErrorCount
		{
			get
			{
				return this.errorCount;
			}
			set
			{
				this.errorCount = value;
			}
		}
		/// <summary>
		/// count is not consulted: exactly five TU32 values are consumed, whatever length the
		/// caller passes.
		/// </summary>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TU32>(reader, out this.sampleCount);
				Globals.UnPack<TU32>(reader, out this.threshold);
				Globals.UnPack<TU32>(reader, out this.minimumLevel);
				Globals.UnPack<TU32>(reader, out this.maximumLevel);
				Globals.UnPack<TU32>(reader, out this.errorCount);
				base.Parsed = ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				// On failure the status becomes ParseError before the exception is rethrown, and
				// fields unpacked before the failure keep their new values.
				base.Parsed = ParsedStatus.ParseError;
				throw;
			}
		}
	}
}
