/*
 * Drives the instrument's scanning workflow. Scan update events are queued through primaryQueue,
 * and each work item becomes a time and point estimate, a downloaded point file and status events
 * on the host's PointCloudScanner. ReceiveScanData records the number of each file it delivers in
 * ignoredCodes. On scan completion, HandleScanStatus waits for the queue to drain, compares those
 * numbers with the reported count and re-reads the device's file listing through host.RetryRecover
 * when they disagree. ReadPoints parses the binary point files, and the remaining members wrap
 * Connection calls with this device's handle.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Core.FileTransfer;
using Brimeto.Core.XnpProtocol;
using Brimeto.Brasatec;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Scanner;
using Brimeto.Brasatec.Driver.XNPCommon;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Scanner.Points;
using Brimeto.Brasatec.Interfaces.Utilities.Point;
using Brimeto.Brasatec.Interfaces.Utilities.Time;
using Brimeto.Types;
using Brimeto.Xnp.Common.HelpClasses;

namespace App.Variables;

internal partial class SallnicusTotalStation : SallnicusInstrument
{
	internal void StopScanning()
	{
		StopScanRequest request = new StopScanRequest();
		this.SendRequestAndReceive(request, out StopScanResponse _);
		// Pending update work items are dropped only after the device has answered the stop
		// request, so queued items are not processed after the stop.
		primaryQueue.ClearWorkItems();
	}

	private void ReportError(BrasatecException exception, ConnectionMode mode)
	{
		host.GetInterfaceInternal<PointCloudScanner>().HandleScanFault(exception, mode);
	}

	internal void QueryStatus()
	{
		SuspendScanRequest request = new SuspendScanRequest();
		this.SendRequestAndReceive(request, out SuspendScanResponse _);
	}

	internal void LoadScanFileName()
	{
		ResumeScanV2Request request = new ResumeScanV2Request();
		this.SendRequestAndReceive(request, out ResumeScanV2Response response);
		// The response Message is cast to string and stored in firmwareVersion, which
		// ReceiveScanFiles later passes to ReadDataFile.
		firmwareVersion = (string)response.Message;
	}

	private void ReceiveScanData(PointCloudScanner scanner, NumberStringRecord record)
	{
		if (scanner == null)
		{
			throw new ArgumentNullException("scanner");
		}
		// Polls the connection once per second. If the host reports Disconnected, the method
		// returns without reading the file and without recording the record's number.
		ManualResetEvent manualResetEvent = new ManualResetEvent(initialState: false);
		while (!Connection.IsConnected)
		{
			manualResetEvent.WaitOne(1000);
			if (((SensorBase)host).ConnectionState == ConnectionState.Disconnected)
			{
				return;
			}
		}
		MemoryStream memoryStream = new MemoryStream();
		try
		{
			BinaryWriter writer = new BinaryWriter(memoryStream);
			// The file named by record.Text is read from the device's Temp area into memory, then
			// rewound so ReadPoints parses it from the first byte.
			new FileTransferDevice(deviceHandle, null).ReadFileFromDevice(FileArea.Temp, (string)record.Text, writer);
			memoryStream.Position = 0L;
			IEnumerable<I3DPoint> enumerable = ReadPoints(memoryStream, pointFormat);
			scanner.FireScanDataEvent(enumerable, pointFormat);
		}
		finally
		{
			if (memoryStream != null)
			{
				((IDisposable)memoryStream).Dispose();
			}
		}
		// The number is added only after the points were read and the event fired; an exception
		// earlier leaves it unrecorded, so RecoverMissingScans sees a gap.
		ignoredCodes.Add((int)record.Number);
	}

	private void ProcessScanWork(PointCloudScanner scanner, ScanUpdateEvent updateEvent)
	{
		QuadValue quadValue = updateEvent.Result;
		int num = (int)quadValue.Fourth;
		int num2 = (int)quadValue.Third;
		int num3 = (int)quadValue.Second;
		int num4 = (int)quadValue.First;
		// Third is treated as elapsed ms and Fourth as predicted ms. For example, Third 3000 and
		// Fourth 12000 give 3000 elapsed, 9000 remaining and 12000 predicted.
		TimeEstimate timeEstimate = new TimeEstimate(TimeSpan.FromMilliseconds(num2), TimeSpan.FromMilliseconds(num - num2), TimeSpan.FromMilliseconds(num));
		// First is points scanned and Second points predicted, so this is the points still
		// remaining.
		int num5 = num3 - num4;
		ScanEstimate scanEstimate = new ScanEstimate(timeEstimate, num4, num5, num3);
		// A zero Fourth yields progress 0 instead of a division by zero; otherwise 3000/12000
		// gives 0.25, clamped below to the range 0 to 1.
		double num6 = ((quadValue.Fourth == (TU32)0L) ? 0.0 : ((double)(int)quadValue.Third / (double)(int)quadValue.Fourth));
		if (num6 < 0.0)
		{
			num6 = 0.0;
		}
		if (num6 > 1.0)
		{
			num6 = 1.0;
		}
		// The point file is delivered before the status update, so listeners see the data for an
		// update no later than its progress.
		ReceiveScanData(scanner, new NumberStringRecord(updateEvent.Sequence, updateEvent.Label));
		scanner.FireScanStatusUpdateEvent(scanEstimate, num6);
		// When no points remain, progress keeps being reported from elapsed time on a background
		// task instead of blocking the queue's worker.
		if (num5 == 0)
		{
			Task.Run(() => TrackScanEstimate(scanEstimate));
		}
	}

	private void TrackScanEstimate(IScanEstimate scanEstimate)
	{
		DateTime now = DateTime.Now;
		PointCloudScanner interfaceInternal = host.GetInterfaceInternal<PointCloudScanner>();
		ManualResetEvent manualResetEvent = new ManualResetEvent(initialState: false);
		// Every 500 ms the elapsed time is the device's last reported elapsed plus wall time since
		// this call. For example, 3000 ms reported, 12000 ms predicted and 4500 ms waited give
		// 7500 elapsed, 4500 remaining and progress 0.625. The loop stops once progress reaches 1
		// or the scanner's ScanningState becomes 0.
		while (interfaceInternal.ScanningState != 0)
		{
			manualResetEvent.WaitOne(500);
			TimeSpan timeSpan = DateTime.Now - now;
			double num = timeSpan.TotalMilliseconds;
			timeSpan = scanEstimate.TimeEstimate.PredictedDuration;
			double num2 = timeSpan.TotalMilliseconds;
			timeSpan = scanEstimate.TimeEstimate.TimeElapsed;
			double num3 = timeSpan.TotalMilliseconds + num;
			double num4 = num2 - num3;
			ScanEstimate currentEstimate = new ScanEstimate(new TimeEstimate(TimeSpan.FromMilliseconds(num3), TimeSpan.FromMilliseconds(num4), TimeSpan.FromMilliseconds(num2)), scanEstimate.PointsNumberScanned, scanEstimate.PointsNumberRemaining, scanEstimate.PointsNumberPredicted);
			double num5 = num3 / num2;
			if (num5 > 1.0)
			{
				num5 = 1.0;
			}
			if (num5 < 0.0)
			{
				num5 = 0.0;
			}
			interfaceInternal.FireScanStatusUpdateEvent(currentEstimate, num5);
			if (num5 >= 1.0)
			{
				break;
			}
		}
	}

	private IEnumerable<NumberStringRecord> ReadScanFileEntries(string fileName, FileArea fileArea, string version)
	{
		ValueArray valueArray = new ValueArray();
		this.ReadDataFile(valueArray, fileName, fileArea, version);
		return valueArray.Values;
	}

	private bool ReceiveScanFiles()
	{
		IEnumerable<NumberStringRecord> source = this.ReadScanFileEntries("Xnp_0205", FileArea.Temp, firmwareVersion);
		PointCloudScanner interfaceInternal = host.GetInterfaceInternal<PointCloudScanner>();
		// Only entries for which IsIgnored returns true are downloaded; each successful download
		// adds its number to ignoredCodes again.
		foreach (var item in source.Where(IsIgnored))
		{
			ReceiveScanData(interfaceInternal, item);
		}
		return true;
	}

	private void RecoverMissingScans(int expectedCount)
	{
		int num = ignoredCodes.Count();
		// Recovery is skipped only when the highest recorded number equals the count and the count
		// equals expectedCount. For example, codes 1, 2, 3 with 3 expected pass, while 1 and 3
		// give count 2 and max 3, so ReceiveScanFiles is handed to host.RetryRecover with 3.
		int num2 = ((num != 0) ? ignoredCodes.Max() : 0);
		if (num2 != num || num != expectedCount)
		{
			Func<bool> functionToRetry = ReceiveScanFiles;
			host.RetryRecover(3, functionToRetry);
		}
	}

	private void EnqueueWork(ScanUpdateEvent work)
	{
		primaryQueue.QueueForWork(work);
	}

	private void HandleScanStatus(ScanComplete3Event completeEvent)
	{
		// Recovery runs only if the queue reports idle, so it does not race with work items still
		// being processed.
		bool flag = primaryQueue.WaitForIdle();
		if (flag)
		{
			this.RecoverMissingScans((int)completeEvent.Count);
		}
		BrasatecException exception = null;
		if ((uint)completeEvent.Status != 0)
		{
			exception = new SensorException($"Invalid tilt state during scanning. {completeEvent.Status}");
		}
		// ReportError is called even when the status is 0, with a null exception, so the scanner
		// is told about every completion.
		this.ReportError(exception, completeEvent.Mode);
	}

	private void OnQueueError(object sender, ProcessingQueueExceptionEventArgs<ScanUpdateEvent> e)
	{
	}

	private void OnWorkItemReady(object sender, ProcessingQueueEventArgs<ScanUpdateEvent> e)
	{
		PointCloudScanner interfaceInternal = host.GetInterfaceInternal<PointCloudScanner>();
		this.ProcessScanWork(interfaceInternal, e.Work);
	}

	private static ScanResolutionPreset ToResolutionPreset(IScanResolution resolution)
	{
		// A preset type with no case here falls through to the angular check and throws unless the
		// resolution is also angular.
		if (resolution is IResolutionPreset resolutionPreset)
		{
			switch (resolutionPreset.PresetType)
			{
			case PresetType.Coarse:
				return ScanResolutionPreset.Low;
			case PresetType.Normal:
				return ScanResolutionPreset.Medium;
			case PresetType.Fine:
				return ScanResolutionPreset.High;
			case PresetType.SuperFine:
				return ScanResolutionPreset.Cube;
			}
		}
		if (!(resolution is IResolutionAngular resolutionAngular))
		{
			throw new ArgumentOutOfRangeException("Invalid scan resolution type!");
		}
		ScanResolutionPreset[] array = new ScanResolutionPreset[4]
		{
			ScanResolutionPreset.Low,
			ScanResolutionPreset.Medium,
			ScanResolutionPreset.High,
			ScanResolutionPreset.Cube
		};
		double[] array2 = new double[4] { 0.001, 0.0005, 0.00025, 0.000125 };
		int num = int.MaxValue;
		double num2 = double.MaxValue;
		// Picks the table entry nearest to the horizontal interval in radians; the strict
		// comparison keeps the earlier entry on a tie. For example, 0.0004 is 0.0001 from 0.0005,
		// so Medium is returned.
		for (int i = 0; i < array2.Length; i++)
		{
			double num3 = Math.Abs(resolutionAngular.IntervalInRadian.HorizontalAngle - array2[i]);
			if (num3 < num2)
			{
				num = i;
				num2 = num3;
			}
		}
		return array[num];
	}

	private static IEnumerable<I3DPoint> ReadPoints(Stream stream, PointFormatType format)
	{
		using (BinaryReader binaryReader = new BinaryReader(stream))
		{
			// The first 10 characters must start with "Xnp_0204", compared ignoring case. The
			// following UInt32 is skipped and the Int32 after it sizes the point array.
			if (!new string(binaryReader.ReadChars(10)).StartsWith("Xnp_0204", StringComparison.OrdinalIgnoreCase))
			{
				throw new BrasatecException("Invalid scan data file", 0);
			}
			binaryReader.ReadUInt32();
			int num = binaryReader.ReadInt32();
			Cartesian3DPoint[] array = ((format != PointFormatType.Cartesian3DPointAndLuminance) ? new Cartesian3DPoint[num] : new Cartesian3DPointAndLuminance[num]);
			int num2 = 0;
			// Each record is three floats for X, Y and Z plus one luminance byte, 13 bytes in all.
			// The byte is discarded unless the format includes luminance.
			while (stream.Position < stream.Length)
			{
				Cartesian3DPoint cartesian3DPoint = new Cartesian3DPoint((float)(TD32)binaryReader.ReadSingle(), (float)(TD32)binaryReader.ReadSingle(), (float)(TD32)binaryReader.ReadSingle());
				byte b = (byte)(int)(TU8)binaryReader.ReadByte();
				array[num2++] = ((format != PointFormatType.Cartesian3DPointAndLuminance) ? cartesian3DPoint : new Cartesian3DPointAndLuminance(cartesian3DPoint, b));
			}
			// The array is fully built before the reader is disposed, so callers can enumerate it
			// after the stream is closed.
			return array;
		}
	}

	/// <summary>Sends request data and waits for the event.</summary>
	/// <typeparam name="TEventData">Type of returned event data.</typeparam>
	/// <param name="request">Reference to request data.</param>
	/// <param name="timeout">Timeout [ms].</param>
	/// <param name="eventData">Reference to returned data.</param>
	private void SendRequestAndWait<TEventData>(Brimeto.Types.Devices.IRequestData request, int timeout, out TEventData eventData) where TEventData : class, Brimeto.Types.Devices.IEventData
	{
		Connection.SendRequestAndWaitForEvent(request, deviceHandle, timeout, out eventData);
	}

	/// <summary>Waits for an event response.</summary>
	/// <param name="eventData">The returned Data.</param>
	private void WaitForEventResponse<TEventData>(out TEventData eventData) where TEventData : class, Brimeto.Types.Devices.IEventData
	{
		Connection.WaitForEvent<TEventData>(deviceHandle, out eventData);
	}

	/// <summary>Sends request data without waiting.</summary>
	/// <param name="request">Reference to request data.</param>
	private void SendRequestOnly(Brimeto.Types.Devices.IRequestData request)
	{
		Connection.SendRequest(request, deviceHandle);
	}

	/// <summary>
	/// StopScanning, QueryStatus and LoadScanFileName send their requests through this wrapper,
	/// which always addresses the request with this instance's deviceHandle.
	/// </summary>
	private void SendRequestAndReceive<TResponseData>(Brimeto.Types.Devices.IRequestData request, out TResponseData response) where TResponseData : class, Brimeto.Types.Devices.IResponseData
	{
		Connection.SendRequest<TResponseData>(request, deviceHandle, out response);
	}

	private void OnDeviceEvent(object sender, FiHeader header, Brimeto.Types.Devices.IEventData eventData)
	{
		eventData.GetType();
		_ = (byte)(int)header.RequestStatus == 0;
	}
}
