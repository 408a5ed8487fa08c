/*
 * Holds nine lists of LedCycleDuty entries, seven tied to device states and two to battery modes,
 * as a VariableType with the fixed identifier 0xFF0E. The lists start empty or are supplied whole
 * through the second constructor, and array-typed properties read or replace them. ToBinaryStream
 * writes the nine lists one after another, and ParseBinaryStream reads them back in that same
 * order and records the outcome in Parsed. Equality compares the nine lists field by field, and
 * the == and != operators go through that comparison.
 */
using System;
using Brimeto.Types;
using Brimeto.Types.Devices;
using System.IO;

namespace Brimeto.Core.Supervisor
{
	

	[Variable()]
	internal class LedControllerData :VariableType
	{
		#region Private Class Data Member Declarations

		/// <summary>
		/// The declaration order of these fields is also the order used by the constructor, Equals
		/// and both serialization methods. ToBinaryStream and ParseBinaryStream must keep the same
		/// order, or a written stream will not read back into the right lists.
		/// </summary>
		private TArray<LedCycleDuty> m_StateOff;
		private TArray<LedCycleDuty> m_StateBoot;
		private TArray<LedCycleDuty> m_StateConfigure;
		private TArray<LedCycleDuty> m_StatePowerSave;
		private TArray<LedCycleDuty> m_StateRun;
		private TArray<LedCycleDuty> m_StateService;
		private TArray<LedCycleDuty> m_StateUpdate;
		private TArray<LedCycleDuty> m_ModeBatteryWarning;
		private TArray<LedCycleDuty> m_ModeBatteryCritical;

		#endregion

		#region Public Class Constant Declarations

		public const ushort VariableId = 65294; // 0xFF0E

		#endregion

		#region Class Constructors

		/// <summary>
		/// Each list starts as a new empty TArray, so Equals and ToBinaryStream can call into every
		/// field without a null check.
		/// </summary>
		public LedControllerData()
		{
			m_StateOff = new TArray<LedCycleDuty>();
			m_StateBoot = new TArray<LedCycleDuty>();
			m_StateConfigure = new TArray<LedCycleDuty>();
			m_StatePowerSave = new TArray<LedCycleDuty>();
			m_StateRun = new TArray<LedCycleDuty>();
			m_StateService = new TArray<LedCycleDuty>();
			m_StateUpdate = new TArray<LedCycleDuty>();
			m_ModeBatteryWarning = new TArray<LedCycleDuty>();
			m_ModeBatteryCritical = new TArray<LedCycleDuty>();
		}

		/// <summary>
		/// Stores the nine arguments in the matching fields without checking them. Callers must
		/// pass non-null lists, because Equals and ToBinaryStream call a method on every field.
		/// </summary>
		public LedControllerData(TArray<LedCycleDuty> stateOff, TArray<LedCycleDuty> stateBoot, TArray<LedCycleDuty> stateConfigure, TArray<LedCycleDuty> statePowerSave, TArray<LedCycleDuty> stateRun, TArray<LedCycleDuty> stateService, TArray<LedCycleDuty> stateUpdate, TArray<LedCycleDuty> modeBatteryWarning, TArray<LedCycleDuty> modeBatteryCritical)
		{
			m_StateOff = stateOff;
			m_StateBoot = stateBoot;
			m_StateConfigure = stateConfigure;
			m_StatePowerSave = statePowerSave;
			m_StateRun = stateRun;
			m_StateService = stateService;
			m_StateUpdate = stateUpdate;
			m_ModeBatteryWarning = modeBatteryWarning;
			m_ModeBatteryCritical = modeBatteryCritical;
		}

		#endregion

		#region Class Properties

		/// <summary>
		/// The property is typed LedCycleDuty[] but the field is a TArray&lt;LedCycleDuty&gt;, so
		/// the getter and setter rely on the conversions TArray provides between the two types. The
		/// other eight properties follow the same pattern.
		/// </summary>
		public LedCycleDuty[] StateOff
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get { return m_StateOff; }
			[global::System.Diagnostics.DebuggerStepThrough()]
			set { m_StateOff = value; }
		}

		public LedCycleDuty[] StateBoot
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get { return m_StateBoot; }
			[global::System.Diagnostics.DebuggerStepThrough()]
			set { m_StateBoot = value; }
		}

		public LedCycleDuty[] StateConfigure
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get { return m_StateConfigure; }
			[global::System.Diagnostics.DebuggerStepThrough()]
			set { m_StateConfigure = value; }
		}

		public LedCycleDuty[] StatePowerSave
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get { return m_StatePowerSave; }
			[global::System.Diagnostics.DebuggerStepThrough()]
			set { m_StatePowerSave = value; }
		}

		public LedCycleDuty[] StateRun
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get { return m_StateRun; }
			[global::System.Diagnostics.DebuggerStepThrough()]
			set { m_StateRun = value; }
		}

		public LedCycleDuty[] StateService
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get { return m_StateService; }
			[global::System.Diagnostics.DebuggerStepThrough()]
			set { m_StateService = value; }
		}

		public LedCycleDuty[] StateUpdate
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get { return m_StateUpdate; }
			[global::System.Diagnostics.DebuggerStepThrough()]
			set { m_StateUpdate = value; }
		}

		public LedCycleDuty[] ModeBatteryWarning
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get { return m_ModeBatteryWarning; }
			[global::System.Diagnostics.DebuggerStepThrough()]
			set { m_ModeBatteryWarning = value; }
		}

		public LedCycleDuty[] ModeBatteryCritical
		{
			[global::System.Diagnostics.DebuggerStepThrough()]
			get { return m_ModeBatteryCritical; }
			[global::System.Diagnostics.DebuggerStepThrough()]
			set { m_ModeBatteryCritical = value; }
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
		/// <summary>
		/// Every instance reports the Common category, and Func_InterfaceId below returns the
		/// constant 255 for every instance.
		/// </summary>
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
		/// A constant hash means objects that are equal under Equals always share a hash code,
		/// whatever the lists contain.
		/// </summary>
		public override int GetHashCode()
		{
			return 0;
		}
		/// <summary>
		/// A null argument gives false. Only an object whose runtime type is exactly
		/// LedControllerData is compared field by field. Any other type, including a subclass,
		/// falls through to base.Equals.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			else if (obj.GetType() == typeof(LedControllerData))
			{
				LedControllerData cmpObj = (LedControllerData)obj;
				// The lists are compared in field order, and the first mismatch returns false at
				// once. For example, two instances that differ only in m_StateRun pass four checks
				// and stop at the fifth.
				if (!m_StateOff.Equals(cmpObj.m_StateOff))
				{
					return false;
				}
				if (!m_StateBoot.Equals(cmpObj.m_StateBoot))
				{
					return false;
				}
				if (!m_StateConfigure.Equals(cmpObj.m_StateConfigure))
				{
					return false;
				}
				if (!m_StatePowerSave.Equals(cmpObj.m_StatePowerSave))
				{
					return false;
				}
				if (!m_StateRun.Equals(cmpObj.m_StateRun))
				{
					return false;
				}
				if (!m_StateService.Equals(cmpObj.m_StateService))
				{
					return false;
				}
				if (!m_StateUpdate.Equals(cmpObj.m_StateUpdate))
				{
					return false;
				}
				if (!m_ModeBatteryWarning.Equals(cmpObj.m_ModeBatteryWarning))
				{
					return false;
				}
				if (!m_ModeBatteryCritical.Equals(cmpObj.m_ModeBatteryCritical))
				{
					return false;
				}
				return true;
			}
			return base.Equals(obj);
		}

		/// <summary>
		/// Two null references are equal, and a null left side against a non-null right side gives
		/// false. Otherwise a.Equals(b) decides, and it also returns false when only b is null.
		/// </summary>
		public static bool operator ==(LedControllerData a, LedControllerData b)
		{
			if (ReferenceEquals(a, null) && ReferenceEquals(b, null)) return true;
			if (ReferenceEquals(a, null)) return false;
			return a.Equals(b);
		}

		/// <summary>
		/// Defined as the negation of ==, so the two operators always agree, including for null
		/// operands.
		/// </summary>
		public static bool operator !=(LedControllerData a, LedControllerData b)
		{
			return !(a == b);
		}
		#endregion

		#region Serialization Methods
		/// <summary>
		/// Each list serializes itself onto the same writer in field order. The catch rethrows with
		/// the original stack and changes no state.
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				m_StateOff.ToBinaryStream(writer);
				m_StateBoot.ToBinaryStream(writer);
				m_StateConfigure.ToBinaryStream(writer);
				m_StatePowerSave.ToBinaryStream(writer);
				m_StateRun.ToBinaryStream(writer);
				m_StateService.ToBinaryStream(writer);
				m_StateUpdate.ToBinaryStream(writer);
				m_ModeBatteryWarning.ToBinaryStream(writer);
				m_ModeBatteryCritical.ToBinaryStream(writer);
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
				Globals.UnPack(reader, out m_StateOff);
				Globals.UnPack(reader, out m_StateBoot);
				Globals.UnPack(reader, out m_StateConfigure);
				Globals.UnPack(reader, out m_StatePowerSave);
				Globals.UnPack(reader, out m_StateRun);
				Globals.UnPack(reader, out m_StateService);
				Globals.UnPack(reader, out m_StateUpdate);
				Globals.UnPack(reader, out m_ModeBatteryWarning);
				Globals.UnPack(reader, out m_ModeBatteryCritical);
				// Parsed becomes Complete only after all nine lists have been read.
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				// On any failure Parsed is set to Failed before the exception propagates. Lists
				// unpacked before the failing one already hold their new values, so the object can
				// be left partly updated.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
		#endregion
	}
}
