/*
 * Wraps one list of LinkTypeWrap entries as the Timing-category variable 0xFF11, starting empty
 * unless a list is passed in. The list is the whole serialized payload: its own ToBinaryStream
 * writes it and Globals.UnPack reads it back. Equality delegates to the list's Equals.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;

namespace Brimeto.Core.Supervisor
{
	

	[Variable()]
	internal class Var_ActiveRadio :VariableType
	{
		#region Private Class Data Member Declarations

		private TArray<LinkTypeWrap> m_Radios;

		#endregion

		#region Public Class Constant Declarations

		public const ushort VariableId = 65297; // 0xFF11

		#endregion

		#region Class Constructors

		public Var_ActiveRadio()
		{
			// An empty list rather than null lets Equals and ToBinaryStream call into m_Radios
			// without a check.
			m_Radios = new TArray<LinkTypeWrap>();
		}

		public Var_ActiveRadio(TArray<LinkTypeWrap> radios)
		{
			m_Radios = radios;
		}

		#endregion

		#region Class Properties

		/// <summary>
		/// The property type is an array while the field is a TArray, so get and set rely on
		/// TArray's conversions to and from LinkTypeWrap[].
		/// </summary>
		public LinkTypeWrap[] Radios
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get { return m_Radios; }
			[global::System.Diagnostics.DebuggerStepThrough()]
			set { m_Radios = value; }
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
		/// <summary>
		/// Only an exact Var_ActiveRadio is compared, by its list. Null returns false, and other
		/// runtime types defer to base.Equals.
		/// </summary>
		public override bool Equals(object obj)
		{
			Var_ActiveRadio cmpObj;
			if (obj == null)
			{
				return false;
			}
			else if (obj.GetType() == typeof(Var_ActiveRadio))
			{
				cmpObj = (Var_ActiveRadio)obj;
				if (!m_Radios.Equals(cmpObj.m_Radios))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(Var_ActiveRadio a, Var_ActiveRadio b)
		{
			if (ReferenceEquals(a, null) && ReferenceEquals(b, null)) return true;
			if (ReferenceEquals(a, null)) return false;
			return a.Equals(b);
		}

		public static bool operator !=(Var_ActiveRadio a, Var_ActiveRadio b)
		{
			return !(a == b);
		}
		#endregion

		#region Serialization Methods
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				m_Radios.ToBinaryStream(writer);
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
				// Parsed is set to Complete after the list unpacks, or to Failed before the
				// exception is rethrown.
				Globals.UnPack(reader, out m_Radios);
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
