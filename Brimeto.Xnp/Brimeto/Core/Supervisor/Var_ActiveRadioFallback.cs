/*
 * Stores a single LinkTypes value as the Timing-category variable 0xFF12, defaulting to
 * LinkTypes.Any. It keeps a plain enum instead of a list, so serialization goes through
 * CalrivoSerializeRoot's WriteEnum and ReadEnum rather than a member method. Equals compares the
 * enum values directly.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;

namespace Brimeto.Core.Supervisor
{
	

	[Variable()]
	internal class Var_ActiveRadioFallback :VariableType
	{
		#region Private Class Data Member Declarations

		/// <summary>
		/// Because the field is an enum it can never be null, so Equals and ToBinaryStream need no
		/// initialization guard.
		/// </summary>
		LinkTypes m_Radio;

		#endregion

		#region Public Class Constant Declarations

		public const ushort VariableId = 65298; // 0xFF12

		#endregion

		#region Class Constructors

		public Var_ActiveRadioFallback()
		{
			m_Radio = LinkTypes.Any;
		}

		public Var_ActiveRadioFallback(LinkTypes radio)
		{
			m_Radio = radio;
		}

		#endregion

		#region Class Properties

		public LinkTypes Radio
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get { return m_Radio; }
			[global::System.Diagnostics.DebuggerStepThrough()]
			set { m_Radio = value; }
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
		public override int GetHashCode()
		{
			return 0;
		}
		public override bool Equals(object obj)
		{
			Var_ActiveRadioFallback cmpObj;
			if (obj == null)
			{
				return false;
			}
			else if (obj.GetType() == typeof(Var_ActiveRadioFallback))
			{
				cmpObj = (Var_ActiveRadioFallback)obj;
				if (!m_Radio.Equals(cmpObj.m_Radio))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		/// <summary>
		/// Null on both sides is equal, and null on the left alone is not. Otherwise Equals
		/// compares the stored enum values.
		/// </summary>
		public static bool operator ==(Var_ActiveRadioFallback a, Var_ActiveRadioFallback b)
		{
			if (ReferenceEquals(a, null) && ReferenceEquals(b, null)) return true;
			if (ReferenceEquals(a, null)) return false;
			return a.Equals(b);
		}

		public static bool operator !=(Var_ActiveRadioFallback a, Var_ActiveRadioFallback b)
		{
			return !(a == b);
		}
		#endregion

		#region Serialization Methods
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// WriteEnum here and ReadEnum in ParseBinaryStream use the same LinkTypes type
				// argument, which keeps the write and the read paired.
				CalrivoSerializeRoot.WriteEnum<LinkTypes>(m_Radio, writer);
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
				// The value from ReadEnum is cast back to LinkTypes. If the read throws, the
				// assignment never happens, so m_Radio keeps its previous value and Parsed becomes
				// Failed.
				m_Radio = (LinkTypes)CalrivoSerializeRoot.ReadEnum<LinkTypes>(reader);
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
