/*
 * Declares the request that starts a planar frame scan at an angular resolution, and its reply.
 * Both use function 58 on interface 14 with a default timeout of 5. The request holds a
 * ScanResolutionPreset, a ScanDefaults value and a TArray of TwoPointValue entries, and it only
 * serializes, in the order mode, resolution, angles. The reply carries a single TStringA message
 * that it writes and reads symmetrically. It sets Parsed to Ok after a completed read, and to
 * Failed before it rethrows.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
    //StartScanPlanarFrameAngularResolution


	/// <summary>
	/// Init start planar frame scanning according to an angular resolution.
	/// </summary>
	[RequestAttribute()]
	internal class StartScanPlanarFrameAngularResolutionRequest : DeviceRequest< StartScanPlanarFrameAngularResolutionRequest >
	{
		
		/// <summary>
		/// Written first on the wire, as an enum.
		/// </summary>
		private ScanResolutionPreset  mode;
		
		/// <summary>
		/// Written second, immediately after mode.
		/// </summary>
		private ScanDefaults  resolution;
		
		/// <summary>
		/// Written last, and its own ToBinaryStream determines how the entries are laid out.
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
		/// Uses TArray's conversions so callers can get and set the angles as a TwoPointValue[]
		/// rather than a TArray.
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
        
		
		public StartScanPlanarFrameAngularResolutionRequest()
		{
			// default() of an enum gives its zero value, whether or not a member has that value.
			mode = default(ScanResolutionPreset);
			resolution = default(ScanDefaults);
			// Assigns angles up front, so a request built with this constructor can be serialized
			// before Angles is set.
			angles = new TArray<TwoPointValue>();
		}
		
		public StartScanPlanarFrameAngularResolutionRequest(ScanResolutionPreset  modeValue, ScanDefaults resolutionValue, TArray<TwoPointValue>  anglesValue )
		{
			this.mode = modeValue;
			this.resolution = resolutionValue;
			angles = anglesValue;
		}
		
		[System.ComponentModel.DefaultValueAttribute(false)]
		public override bool IsInternal { get { return false; } }
		
		/// <summary>Function Id.</summary>
		public const Byte FunctionId = 58;
		
		/// <summary>Function Id.</summary>
		public override byte Func_Id
		{
			get { return 58; }
		}
		
		/// <summary>Function Name.</summary>
		public override string Func_Name { get { return "StartScanPlanarFrameAngularResolution"; } }
		
		/// <summary>Interface Id.</summary>
		public override byte Func_InterfaceId
		{
			get { return 14; }
		}
		
		/// <summary>
		/// Matches the 5 reported by the estimate-time call, which takes the same three arguments.
		/// </summary>
		public override TU16 DefaultTimeOut { get { return (TU16)(ushort)5; } }
		
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// The three writes run in a fixed order: mode, resolution, angles. Changing that
				// order changes the byte layout that is sent.
				TrblSerializeRoot.WriteEnum<ScanResolutionPreset>(this.mode, writer); TrblSerializeRoot.WriteEnum<ScanDefaults>(this.resolution, writer);  this.angles.ToBinaryStream(writer);
			}
			catch (System.Exception ex)
			{
				throw;
			}
		}
	}
    //StartScanPlanarFrameAngularResolution


	/// <summary>
	/// Response of init start planar frame scanning according to an angular resolution.
	/// </summary>
	[ResponseAttribute()]
	internal class StartScanPlanarFrameAngularResolutionResponse : DeviceResponse< StartScanPlanarFrameAngularResolutionResponse >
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
        
		
		public StartScanPlanarFrameAngularResolutionResponse()
		{
			// A default reply holds a fresh TStringA until ParseBinaryStream fills it.
			message = new TStringA();
		}
		
		public StartScanPlanarFrameAngularResolutionResponse(TStringA messageValue )
		{
			message = messageValue;
		}
		
		[System.ComponentModel.DefaultValueAttribute(false)]
		public override bool IsInternal { get { return false; } }
		
		/// <summary>Function Id.</summary>
		public const Byte FunctionId = 58;
		
		/// <summary>Function Id.</summary>
		public override byte Func_Id
		{
			get { return 58; }
		}
		
		/// <summary>Function Name.</summary>
		public override string Func_Name { get { return "StartScanPlanarFrameAngularResolution"; } }
		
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
				// UnPack reads the message from the reader and ignores count. Parsed becomes Ok
				// only after that read succeeds.
				Globals.UnPack<TStringA>(reader, out this.message);
				base.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception ex)
			{
				base.Parsed = ParsedStatus.Failed;
				// The Failed status is kept, and throw; passes the original exception on
				// unchanged.
				throw;
			}
		}
	}
}
