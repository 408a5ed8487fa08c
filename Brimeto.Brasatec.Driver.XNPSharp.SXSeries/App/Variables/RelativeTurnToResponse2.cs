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
	[ResponseAttribute()]
	internal class RelativeTurnToResponse2 : DeviceResponse< RelativeTurnToResponse2 >
	{
		
        
		/// <summary>Function Id.</summary>
		public const Byte FunctionId = 56;
		
		/// <summary>
		/// This reply carries no fields. Its only content is the acknowledgment for function 56.
		/// </summary>
		public RelativeTurnToResponse2()
		{
		}
		
		[System.ComponentModel.DefaultValueAttribute(false)]
		public override bool IsInternal { get { return false; } }
		
		/// <summary>Function Id.</summary>
		public override byte Func_Id
		{
			// This must match RelativeTurnToRequest2.FunctionId. The request and response are
			// paired by this id.
			get { return 56; }
		}
		
		/// <summary>Function Name.</summary>
		public override string Func_Name { get { return "RelativeTurnTo"; } }
		
		/// <summary>Interface Id.</summary>
		public override byte Func_InterfaceId
		{
			get { return 14; }
		}
		
		public override TU16 DefaultTimeOut { get { return (TU16)(ushort)0; } }
		
		/// <summary>
		/// The reply has no payload, so nothing is written.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer) {}

		/// <summary>
		/// Nothing is read, and count is not used. Any bytes present are left in the reader, and
		/// the reply is always marked Ok.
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
