/*
 * Pairs a state query with no arguments with a response that carries one FrameKind value. Both use
 * function 60 on interface 14 with a default timeout of 0. The request sends no bytes, and parsing
 * it only sets Ok. The response writes its enum with TrblSerializeRoot.WriteEnum and reads it back
 * with ReadEnum, using FrameKind as the type argument both times, so that helper sets the encoding
 * in both directions.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using Brimeto.Types;
using Brimeto.Types.Devices;
namespace App.Variables
{
    //GetScanState


	/// <summary>
	/// Initializes a new request to get the current providing the instrument executing state.
	/// </summary>
	[RequestAttribute()]
	internal class GetScanStateRequest : DeviceRequest< GetScanStateRequest >
	{
		
        
		/// <summary>Function Id.</summary>
		public const Byte FunctionId = 60;
		
		/// <summary>
		/// The request has no fields, so the constructor is empty.
		/// </summary>
		public GetScanStateRequest()
		{
		}
		
		[System.ComponentModel.DefaultValueAttribute(false)]
		public override bool IsInternal { get { return false; } }
		
		/// <summary>Function Id.</summary>
		public override byte Func_Id
		{
			get { return 60; }
		}
		
		/// <summary>Function Name.</summary>
		public override string Func_Name { get { return "GetScanState"; } }
		
		/// <summary>Interface Id.</summary>
		public override byte Func_InterfaceId
		{
			get { return 14; }
		}
		
		public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }
		
		/// <summary>
		/// No payload: the request body is empty.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer) {}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				// count is never read, and the status is always Ok.
				base.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception ex)
			{
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
    //GetScanState


	/// <summary>
	/// Providing the instrument's executing state.
	/// </summary>
	[ResponseAttribute()]
	internal class GetScanStateResponse : DeviceResponse< GetScanStateResponse >
	{
		
		private FrameKind  state;
		
		public FrameKind  State
		
		{
			get
			{
				return this.state;
			}
			set
			{
				this.state = value;
			}
		}
        
		
		public GetScanStateResponse()
		{
			// State starts at FrameKind.a, and parsing a reply replaces it.
			state = FrameKind.a;
		}
		
		public GetScanStateResponse(FrameKind  stateValue )
		{
			state = stateValue;
		}
		
		[System.ComponentModel.DefaultValueAttribute(false)]
		public override bool IsInternal { get { return false; } }
		
		/// <summary>Function Id.</summary>
		public const Byte FunctionId = 60;
		
		/// <summary>Function Id.</summary>
		public override byte Func_Id
		{
			get { return 60; }
		}
		
		/// <summary>Function Name.</summary>
		public override string Func_Name { get { return "GetScanState"; } }
		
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
				// Writes the single enum field, which makes up the whole response body.
				TrblSerializeRoot.WriteEnum<FrameKind>(this.state, writer);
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
				// The value ReadEnum returns is cast to FrameKind before it is stored, and Ok is
				// assigned only once the read has succeeded.
				this.state = (FrameKind)TrblSerializeRoot.ReadEnum<FrameKind>(reader);
				base.Parsed = ParsedStatus.Ok;
			}
			catch (System.Exception ex)
			{
				base.Parsed = ParsedStatus.Failed;
				// Parsed is left at Failed and the original exception continues to the caller.
				throw;
			}
		}
	}
}
