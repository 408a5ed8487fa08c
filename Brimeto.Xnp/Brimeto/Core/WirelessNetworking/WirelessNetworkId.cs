using System;
using System.IO;
using Brimeto.Core.CommonTypes;
using Brimeto.Core.Smi;
using Brimeto.Core.SupervisorBase;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Types.Events;
#pragma warning disable 108,114

namespace Brimeto.Core.WirelessNetworking
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", MessageId = "Brimeto.Core.Smi.NetworkInfo", Justification = "MACHINE GENERATED")]
    [Data]
	internal class WirelessNetworkId : DeviceValueType
	{
		/// <summary>
		/// Description of one wireless network: SSID, signal strength, authentication mode and
		/// encryption type.
		/// </summary>
		private TStringW m_Ssid;
		private TU32 m_SignalStrength;
		private AuthenticationMode m_Authentication;
		private EncryptionType m_Encryption;
		/// <summary>
		/// Type id identifying this value type on the wire, instead of a function id.
		/// </summary>
		public const ushort TypeId = 64769;
		/// <summary>
		/// Defaults both enums to Invalid so an unfilled instance never looks like a real mode.
		/// </summary>
		public WirelessNetworkId()
		{
			m_Ssid = new TStringW();
			m_SignalStrength = new TU32();
			m_Authentication = AuthenticationMode.Invalid;
			m_Encryption = EncryptionType.Invalid;
		}
		public WirelessNetworkId(TStringW ssid, TU32 signalStrength, AuthenticationMode authentication, EncryptionType encryption)
		{
			m_Ssid = ssid;
			m_SignalStrength = signalStrength;
			m_Authentication = authentication;
			m_Encryption = encryption;
		}

		public TStringW Ssid
		{
			get { return m_Ssid; }
			set { m_Ssid = value; }
		}

		public TU32 SignalStrength
		{
			get { return m_SignalStrength; }
			set { m_SignalStrength = value; }
		}

		public AuthenticationMode Authentication
		{
			get { return m_Authentication; }
			set { m_Authentication = value; }
		}

		public EncryptionType Encryption
		{
			get { return m_Encryption; }
			set { m_Encryption = value; }
		}


		public override ushort Type_Id {get {return TypeId;}}
		/// <summary>
		/// Returning a constant keeps hash codes consistent with the value based Equals, at the
		/// cost of every instance landing in the same hash bucket.
		/// </summary>
		public override int GetHashCode ()
		{
			// We cannot assure that each instance holds unique value, so just return 0 for all objects.
			return 0;
		}
		/// <summary>
		/// Equal only if all four fields match; an instance of a derived type is not compared field
		/// by field.
		/// </summary>
		public override bool Equals (object obj)
		{
			// We need to be carefull when null is passed in, and return false.
			if (obj == null) return false;
			// Exact type test, so a derived instance falls through to base.Equals.
			if (obj.GetType() == typeof(WirelessNetworkId))
			{
				// Cast the object we have been passed to our local type.
				// Note - we already know this cast will be successfull, as our local method only allows this object if it was
				// defined as WirelessNetworkId type, which we just checked for above.
				WirelessNetworkId thiz = (WirelessNetworkId) obj;
				// Compare our added types
				return (
				 m_Ssid.Equals(thiz.m_Ssid) &&  m_SignalStrength.Equals(thiz.m_SignalStrength) &&  m_Authentication.Equals(thiz.m_Authentication) &&  m_Encryption.Equals(thiz.m_Encryption) 
				);
			}
			else
			{
				// Simply call into the base class Equals method for any class that we do not recognise (we dont care how they are created).
				return base.Equals (obj);
			}
		}

		/// <summary>
		/// Two nulls are equal; a null on the left only is unequal; otherwise Equals decides, which
		/// returns false for a null right side.
		/// </summary>
		public static bool operator == (WirelessNetworkId a, WirelessNetworkId b)
		{
			// We need to be carefull when null is passed in, and return false.
			if ((object)a == null && ((object)b == null)) return true;
			if ((object)a == null) return false;
			return a.Equals(b);
		}

		public static bool operator != (WirelessNetworkId a, WirelessNetworkId b)
		{
			// Defined through == so both operators always agree.
			return !(a == b);
		}

		public override void ToBinaryStream(System.IO.BinaryWriter writer)
		{
			try
			{
				// Write order is SSID, signal strength, authentication, encryption;
				// ParseBinaryStream must read in that same order.
				m_Ssid.ToBinaryStream(writer);
				m_SignalStrength.ToBinaryStream(writer);
				// Enums are written through TrblSerializeRoot, which decides their size on the
				// wire.
				TrblSerializeRoot.WriteEnum<AuthenticationMode>(m_Authentication, writer);
				TrblSerializeRoot.WriteEnum<EncryptionType>(m_Encryption, writer);
			}
			catch (Exception)
			{
				throw;
			}
			finally
			{
			}
		}
		public override void ParseBinaryStream(System.IO.BinaryReader reader, int count)
		{
			try
			{
				// Reads fields in the order ToBinaryStream wrote them; count is not used to bound
				// the reads.
				Globals.UnPack(reader, out m_Ssid);
				Globals.UnPack(reader, out m_SignalStrength);
				// Values not defined by the enum are passed through by the cast, not rejected.
				m_Authentication = (AuthenticationMode)TrblSerializeRoot.ReadEnum<AuthenticationMode>(reader);
				m_Encryption = (EncryptionType)TrblSerializeRoot.ReadEnum<EncryptionType>(reader);
				Parsed = ParsedStatus.Complete;
			}
			catch (Exception)
			{
				// On any read error the object is marked Failed and the fields already read stay
				// as they are.
				Parsed = ParsedStatus.Failed;
				throw;
			}
		}
	}
}
