using System;
using System.IO;
using System.ComponentModel;

using Brimeto.Types;
using Brimeto.Core;
using Brimeto.Types.Devices;


namespace Brimeto.Core.DeviceCommon
{
	/// <summary>
	/// Request to stop a task given by its type and handle. Id 217 pairs it with Stop_Response.
	/// </summary>
	[Request()]
	internal class Stop_Request : DeviceRequest<Stop_Request>
	{
		private TaskType mTaskType;
		private TU32 mTaskHandle;

		public const byte Id = 217;

		public Stop_Request()
			: base()
		{
			// The task type starts as the enum's zero value, and that value is sent if it is never
			// set.
			mTaskType = 0;
			mTaskHandle = new TU32();
		}

		public Stop_Request(TaskType taskType, TU32 taskHandle)
			: base()
		{
			mTaskType = taskType;
			mTaskHandle = taskHandle;
		}

		#region Param Propaties
		/// <summary>
		/// Get/Set TaskType
		/// </summary>
		public TaskType TaskType { get { return mTaskType; } set { mTaskType = value; } }

		/// <summary>
		/// Get/Set TaskHandle
		/// </summary>
		public TU32 TaskHandle { get { return mTaskHandle; } set { mTaskHandle = value; } }

		#endregion

		#region Abstract Overrides
		[DefaultValue(false)]

		/// <summary>
		/// Request is internal or external. Internal events are not accessible by client application
		/// </summary>
		public override bool IsInternal { get { return false; } }

		/// <summary>
		/// Method Id.
		/// </summary>
		public override byte Func_Id { get { return Id; } }

		/// <summary>
		/// Method name property
		/// </summary>
		public override string Func_Name { get { return "Stop"; } }

		/// <summary>
		/// Interface Id.
		/// </summary>
		public override byte Func_InterfaceId { get { return 2; } }

		/// <summary>
		/// Request timeout (seconds)
		/// </summary>
		public override TU16 DefaultTimeOut { get { return 2; } }

		#endregion

		#region Methods
		/// <summary>
		/// Write method to format in bytes
		/// </summary>
		/// <param name="writer"></param>
		public override void ToBinaryStream(BinaryWriter writer)
		{
			try
			{

				// The enum goes first through the serializer helper, then the handle; the parser
				// depends on this order.
				CalrivoSerializeRoot.WriteEnum<TaskType>(mTaskType, writer);
				mTaskHandle.ToBinaryStream(writer);
			}
			catch (Exception)
			{
				throw;
			}
		}

		/// <summary>
		/// Read method
		/// </summary>
		/// <param name="reader"></param>
		/// <param name="count"></param>
		public override void ParseBinaryStream(BinaryReader reader, int count)
		{
			try
			{

				// The read must mirror the write: type first, then handle.
				mTaskType = (TaskType)CalrivoSerializeRoot.ReadEnum<TaskType>(reader);
				Globals.UnPack(reader, out mTaskHandle);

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
