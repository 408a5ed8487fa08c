/*
 * Holds two 32-bit unsigned settings in the Timing category under the identifier 0xFF0F. Built
 * with no arguments, they default to 300 and 4000000000. ToBinaryStream writes them in field
 * order, and ParseBinaryStream reads them back in that same order and sets Parsed to Complete or
 * Failed.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;

namespace Brimeto.Core.Supervisor
{
	[Variable()]
	internal class StateTimeOutsV1 : VariableType
	{
		#region Private Class Data Member Declarations

		/// <summary>
		/// The field order fixes the serialized order: m_SystemIdleDetachDevices first, then
		/// m_SystemSuspend.
		/// </summary>
		private TU32 m_SystemIdleDetachDevices;
		private TU32 m_SystemSuspend;

		#endregion

		#region Public Class Constant Declarations

		public const ushort VariableId = 65295; // 0xFF0F

		#endregion

		#region Class Constructors

		public StateTimeOutsV1()
		{
			m_SystemIdleDetachDevices = new TU32(300u);
			// 4000000000 is below the 32-bit unsigned maximum of 4294967295, so it fits both the
			// u-suffixed literal and TU32.
			m_SystemSuspend = new TU32(4000000000u);
		}

		public StateTimeOutsV1(TU32 systemIdleDetachDevices, TU32 systemSuspend)
		{
			m_SystemIdleDetachDevices = systemIdleDetachDevices;
			m_SystemSuspend = systemSuspend;
		}

		#endregion

		#region Class Properties

		public TU32 SystemIdleDetachDevices
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get { return m_SystemIdleDetachDevices; }
			[global::System.Diagnostics.DebuggerStepThrough()]
			set { m_SystemIdleDetachDevices = value; }
		}

		public TU32 SystemSuspend
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get { return m_SystemSuspend; }
			[global::System.Diagnostics.DebuggerStepThrough()]
			set { m_SystemSuspend = value; }
		}
		#endregion

		#region Base Class Overridden Properties

		/// <summary>
		/// Returns the Identifier assigned to this variable
		/// </summary>
		public override UInt16 Variable_Id
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get { return VariableId; }
		}
		public override UInt16 Category
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get { return ((UInt16)(CalrivoVarCategoryTypes.Timing)); }
		}
		public override byte Func_InterfaceId
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get { return ((Byte)(255)); }
		}
		#endregion

		#region Base Override Methods
		/// <summary>
		/// A constant hash means equal objects always share a hash code, regardless of their field
		/// values.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
		/// <summary>
		/// Null gives false. An exact StateTimeOutsV1 is compared on both fields, and the first
		/// mismatch returns false. Any other runtime type defers to base.Equals.
		/// </summary>
		public override bool Equals(object obj)
		{
			StateTimeOutsV1 cmpObj;
			if (obj == null)
			{
				return false;
			}
			else if (obj.GetType() == typeof(StateTimeOutsV1))
			{
				cmpObj = (StateTimeOutsV1)obj;
				if (!m_SystemIdleDetachDevices.Equals(cmpObj.m_SystemIdleDetachDevices))
				{
					return false;
				}
				if (!m_SystemSuspend.Equals(cmpObj.m_SystemSuspend))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		/// <summary>
		/// Both null is true, null on the left alone is false, and otherwise Equals decides.
		/// </summary>
		public static bool operator ==(StateTimeOutsV1 a, StateTimeOutsV1 b)
		{
			if (ReferenceEquals(a, null) && ReferenceEquals(b, null)) return true;
			if (ReferenceEquals(a, null)) return false;
			return a.Equals(b);
		}

		public static bool operator !=(StateTimeOutsV1 a, StateTimeOutsV1 b)
		{
			return !(a == b);
		}
		#endregion

		#region Serialization Methods
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				m_SystemIdleDetachDevices.ToBinaryStream(writer);
				m_SystemSuspend.ToBinaryStream(writer);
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
				// Reads in the same order ToBinaryStream writes. If the second read fails, the
				// first field already holds its new value while Parsed becomes Failed.
				Globals.UnPack(reader, out m_SystemIdleDetachDevices);
				Globals.UnPack(reader, out m_SystemSuspend);
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}
}
