/*
 * Holds a list of LinkTypeWrap entries as the Common-category variable 0xFF10. It has the same
 * shape as Var_ActiveRadio but a different identifier and category. The list starts empty, is
 * replaced whole through the constructor or the property, and is the entire serialized payload.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;

namespace Brimeto.Core.Supervisor
{
	

	[Variable()]
	internal class Var_Links :VariableType
	{
		#region Private Class Data Member Declarations

		private TArray<LinkTypeWrap> m_Links;

		#endregion

		#region Public Class Constant Declarations

		public const ushort VariableId = 65296; // 0xFF10

		#endregion

		#region Class Constructors

		public Var_Links()
		{
			// Starting with an empty list keeps every later call on m_Links from meeting null.
			m_Links = new TArray<LinkTypeWrap>();
		}

		public Var_Links(TArray<LinkTypeWrap> links)
		{
			m_Links = links;
		}

		#endregion

		#region Class Properties

		/// <summary>
		/// The getter and setter depend on conversions between TArray&lt;LinkTypeWrap&gt; and
		/// LinkTypeWrap[].
		/// </summary>
		public LinkTypeWrap[] Links
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get { return m_Links; }
			[global::System.Diagnostics.DebuggerStepThrough()]
			set { m_Links = value; }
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
			get { return ((UInt16)(CalrivoVarCategoryTypes.Common)); }
		}
		public override byte Func_InterfaceId
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get { return ((Byte)(255)); }
		}
		#endregion

		#region Base Override Methods
		/// <summary>
		/// Returns 0 for every instance, which keeps equal objects on the same hash code.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
		/// <summary>
		/// Null gives false. An exact Var_Links compares its list through the list's Equals, and
		/// any other runtime type defers to base.Equals.
		/// </summary>
		public override bool Equals(object obj)
		{
			Var_Links cmpObj;
			if (obj == null)
			{
				return false;
			}
			else if (obj.GetType() == typeof(Var_Links))
			{
				cmpObj = (Var_Links)obj;
				if (!m_Links.Equals(cmpObj.m_Links))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		public static bool operator ==(Var_Links a, Var_Links b)
		{
			if (ReferenceEquals(a, null) && ReferenceEquals(b, null)) return true;
			if (ReferenceEquals(a, null)) return false;
			return a.Equals(b);
		}

		public static bool operator !=(Var_Links a, Var_Links b)
		{
			return !(a == b);
		}
		#endregion

		#region Serialization Methods
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				m_Links.ToBinaryStream(writer);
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
				// On success Parsed becomes Complete. On failure it becomes Failed and the
				// exception is rethrown to the caller.
				Globals.UnPack(reader, out m_Links);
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
