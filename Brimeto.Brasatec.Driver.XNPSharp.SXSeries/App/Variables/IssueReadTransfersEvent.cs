/*
 * Represents the client-originated IssueReadTransfers event, which carries four unsigned 32-bit
 * values. Its constructors fill the values either with fresh TU32 instances or with ones the
 * caller supplies. ToBinaryStream writes all four back to back in declaration order. Unlike the
 * other messages in this document, it uses id 1 and interface 8, and it defines serialization only
 * in the outgoing direction.
 */
using System;
using System.IO;

using Brimeto.Types.Devices;
using Brimeto.Types;

namespace App.Variables
{

	[ClientEvent()]
	internal class IssueReadTransfersEvent: DeviceEventFromClient<IssueReadTransfersEvent>
	{
		private TU32 newSessionNeeded;

		private TU32 writeHeader;

		private TU32 resetNeeded;

		private TU32 greybox;

		public const byte RequestId = 1;

		public IssueReadTransfersEvent()
		{
			newSessionNeeded = new TU32();
			writeHeader = new TU32();
			resetNeeded = new TU32();
			greybox = new TU32();
		}

		public IssueReadTransfersEvent(TU32 newSessionNeeded,TU32 writeHeader,TU32 resetNeeded,TU32 greybox)
		{
			this.newSessionNeeded = newSessionNeeded;
			this.writeHeader = writeHeader;
			this.resetNeeded = resetNeeded;
			this.greybox = greybox;
		}

		/// <summary>
		/// FirstTransfer through FourthTransfer map to newSessionNeeded, writeHeader, resetNeeded
		/// and greybox in that order, which is also the order in which they are written.
		/// </summary>
		public TU32 FirstTransfer
		{
			get { return newSessionNeeded; }
			set { newSessionNeeded = value; }
		}

		public TU32 SecondTransfer
		{
			get { return writeHeader; }
			set { writeHeader = value; }
		}

		public TU32 ThirdTransfer
		{
			get { return resetNeeded; }
			set { resetNeeded = value; }
		}

		public TU32 FourthTransfer
		{
			get { return greybox; }
			set { greybox = value; }
		}

		public override byte Func_Id
		{
			get { return RequestId; }
		}

		[System.ComponentModel.DefaultValue(false)]
		public override bool IsInternal
		{
			get { return false; }
		}

		public override string Func_Name
		{
			get { return "IssueReadTransfers"; }
		}

		public override byte Func_InterfaceId
		{
			get { return 8; }
		}

		/// <summary>
		/// <see cref="iDeviceSerializable.ToBinaryStream"/>
		/// </summary>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{
				// Each field serializes itself, and the order of these four lines fixes the byte
				// layout; reordering them changes the message the device receives.
				this.newSessionNeeded.ToBinaryStream(writer);
				this.writeHeader.ToBinaryStream(writer);
				this.resetNeeded.ToBinaryStream(writer);
				this.greybox.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				// Rethrows unchanged, so a failed write reaches the caller with its original stack
				// trace.
				throw;
			}
		}
	}
}
