/*
 * Defines the event with id 11 on interface 11 that carries a single TBool finished flag.
 * ToBinaryStream writes the flag and ParseBinaryStream reads it back. The class is marked
 * Obsolete, so any code that still references it gets a compiler warning.
 */
using System;
using System.ComponentModel;
using System.IO;

using Brimeto.Types;

using Brimeto.Core.CommonTypes;
using Brimeto.Types.Devices;

namespace App.Variables
{
	[Obsolete]
	[DeviceEventAttribute()]
	internal class JtagFinishedEvent : DeviceEventFromServer<JtagFinishedEvent>
	{
		private TBool _Finished;

		public JtagFinishedEvent()
		{
			_Finished = new TBool();
		}

		public JtagFinishedEvent(TBool finished)
		{
			_Finished = finished;
		}

		#region Func_... 基礎値
		public const byte JtagFinishedId = 11;
		[DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		public override byte Func_Id
		{
			get { return JtagFinishedId; }
		}

		/// <summary>
		/// The wire name differs from the class name, so lookups by name must use this string.
		/// </summary>
		public override string Func_Name
		{
			get { return "RunJtagFinished"; }
		}

		public override byte Func_InterfaceId
		{
			get { return 11; }
		}
		#endregion

		#region プロパティ
		public TBool Finished
		{
			get
			{
				return _Finished;
			}

			set
			{
				_Finished = value;
			}
		}
		#endregion

		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				((DeviceValueType)_Finished).ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{
				Globals.UnPack<TBool>(reader, out _Finished);
				// Reached only when the flag was unpacked without an exception.
				base.Parsed = ParsedStatus.Parsed;
			}
			catch (Exception)
			{
				base.Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
