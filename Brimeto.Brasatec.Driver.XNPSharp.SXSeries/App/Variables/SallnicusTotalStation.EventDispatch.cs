/*
 * Routes events from the instrument connection to handlers and turns a non-zero request status
 * into a reported error. DispatchEventAsync hands each event to a thread-pool task that runs
 * HandleSensorEvent. That method first drops the event unless the host is Connected. With a zero
 * status, the event goes by its exact runtime type to a measurement, tilt, tracking, status, scan
 * or panorama handler. Otherwise the header's message and interface ids pick the error path.
 * FeatureFlags is a separate holder of boolean fields.
 */
using System;
using System.Threading.Tasks;
using Brimeto.Core.XnpProtocol;
using Brimeto.Brasatec.Connection;
using Brimeto.Brasatec.Driver.XNPCommon;
using Brimeto.Types;
using Brimeto.Types.Devices;
using Brimeto.Xnp.Common.HelpClasses;
using Brimeto.Xnp.Common.Models;
using Brimeto.Xnp.Wrapper;

namespace App.Variables
{
internal partial class SallnicusTotalStation : SallnicusInstrument
{
#region ILogModel
private class DeviceLogModel : ILogModel
{
private LogMessage statusString;
private LogMessage logString;

public LogMessage StatusString
{
get { return statusString; }
set { statusString = value; }
}

public LogMessage LogString
{
get { return logString; }
set { logString = value; }
}

public event EventHandler StatusStringChanged;

public event EventHandler LogStringChanged;
}
#endregion

/// <summary>
/// Header ids and status values that HandleSensorEvent compares against to choose an error path;
/// each is cast to TU8 or compared as a byte.
/// </summary>
private const byte ErrorEventMessageId = 2;
private const byte CoreSensorInterfaceId = 49;
private const byte SensorErrorStatus = 3;
private const byte ControlPanelMessageId = 18;
private const byte ControlPanelInterfaceId = 14;
private const byte TrackingModeMessageId = 1;

/// <summary>
/// dispatch events to handlers
/// </summary>
/// <param name="fiHeader">header of the data packege</param>
/// <param name="eventObject">wrapper for data packege</param>
private void HandleSensorEvent(FiHeader fiHeader, IEventData eventObject)
{
    // This method can be invoked while drive is getting disconnected. We don't want to
    // process messages in that case as pointers would be disposed.
    ConnectionState connState = host.ConnectionState;
    // Any state other than Connected drops the event silently, whether or not it is an error.
    if (connState != ConnectionState.Connected)
    {
        return;
    }

    // Matching uses exact type equality, so an instance of a subclass of a listed event type
    // matches no branch.
    var evt = eventObject.GetType();
    // Zero status takes the type-routing path; every non-zero status skips it and goes to the
    // error handling below.
    if ((byte)fiHeader.RequestStatus == 0)
    {
        if (evt == typeof(MeasureCompleteEvent2))
        {
            var xnpEvent = (MeasureCompleteEvent2)eventObject;
            HandleMeasureEvent(true, xnpEvent.Payload);
            return;
        }
        if (evt == typeof(MeasureUpdateEvent2))
        {
            var xnpEvent = (MeasureUpdateEvent2)eventObject;
            HandleMeasureEvent(false, xnpEvent.Payload);
            return;
        }
        if (evt == typeof(BubbleTiltUpdateEvent2))
        {
            var xnpEvent = (BubbleTiltUpdateEvent2)eventObject;
            ApplyLevelTilt(xnpEvent.Tilt);
            return;
        }
        if (evt == typeof(TrackingEvent2))
        {
            var xnpEvent = (TrackingEvent2)eventObject;
            HandleTrackingEvent(xnpEvent.Payload);
            return;
        }
        if (evt == typeof(InstrumentStatusEvent2))
        {
            var xnpEvent = (InstrumentStatusEvent2)eventObject;
            StorePressureAndTemperature(xnpEvent);
            return;
        }
        if (evt == typeof(ScanUpdateEvent))
        {
            var xnpEvent = (ScanUpdateEvent)eventObject;
            // Scan updates are queued for later work rather than processed on this task.
            EnqueueWork(xnpEvent);
            return;
        }
        if (evt == typeof(ScanComplete3Event))
        {
            var xnpEvent = (ScanComplete3Event)eventObject;
            HandleScanStatus(xnpEvent);
            return;
        }
        if (evt == typeof(PanoramaUpdateEvent))
        {
            var xnpEvent = (PanoramaUpdateEvent)eventObject;
            EnqueueFileTransfer(xnpEvent);
            return;
        }
        if (evt == typeof(PanoramaCompleteEvent))
        {
            var xnpEvent = (PanoramaCompleteEvent)eventObject;
            HandleQueueIdle(xnpEvent);
        }
        // Event types not listed above are ignored when the status is zero.
        return;
    }

    // The header alone always yields an ErrorEvent for the id checks. When the payload itself is
    // an ErrorEvent, its ErrorInfo is used instead of the one built from the header.
    ErrorEvent headerEvent = new ErrorEvent(fiHeader);
    ErrorEvent errorEvent = headerEvent;
    if (evt == typeof(ErrorEvent))
    {
        errorEvent = (ErrorEvent)eventObject;
    }

    // The three blocks test different message ids (2, 18, 1), so at most one of them runs for a
    // given event.
    if (headerEvent.EventFiHeader.MessageId == (TU8)ErrorEventMessageId &&
        headerEvent.EventFiHeader.InterfaceId == (TU8)CoreSensorInterfaceId)
    {
        // For status 3 the report waits until eventQueue is idle, so commands already running
        // finish before the error is raised.
        if ((byte)headerEvent.EventFiHeader.RequestStatus == SensorErrorStatus)
        {
            // Wait for the commands that are currently being executing to completion
            eventQueue.WaitForIdle();
            ReportError(host.MapToException(headerEvent.EventFiHeader.RequestStatus, errorEvent.ErrorInfo, Connection.RootCauses));
        }
        else
        {
            ReportError(host.MapToException(headerEvent.EventFiHeader.RequestStatus, errorEvent.ErrorInfo, Connection.RootCauses));
        }
    }

    if (headerEvent.EventFiHeader.MessageId == (TU8)ControlPanelMessageId &&
        headerEvent.EventFiHeader.InterfaceId == (TU8)ControlPanelInterfaceId)
    {
        // Control-panel errors are reported with ConnectionMode.Secondary instead of the default
        // mode.
        ReportError(host.MapToException(headerEvent.EventFiHeader.RequestStatus, errorEvent.ErrorInfo, Connection.RootCauses), ConnectionMode.Secondary);
    }

    // Only the message id is checked here, with no interface id. The sensor error fires on its own
    // task, and a stop-tracking request is sent without waiting for a reply. A send failure is
    // written to the console and not rethrown.
    if (headerEvent.EventFiHeader.MessageId == (TU8)TrackingModeMessageId)
    {
        Task.Run(() => host.FireSensorError(headerEvent));
        try
        {
            var stopTracking = new StopTrackingRequest2();
            SendRequestOnly(stopTracking);
        }
        catch (Exception e)
        {
            Console.WriteLine("Emergency tracking stop failed due to {0}", e);
        }
    }
}

private void DispatchEventAsync(object sender, FiHeader fiHeader, IEventData eventObject)
{
    // Returns without waiting, so several events can be handled at the same time and may finish
    // out of arrival order.
    Task.Run(() => HandleSensorEvent(fiHeader, eventObject));
}

private bool IsIgnored(NumberStringRecord result)
{
    // Returns true when the record's number, cast to int, is not in ignoredCodes.
    return !ignoredCodes.Contains((int)result.Number);
}
}
}

namespace App.Variables
{
/// <summary>
/// Thirteen public boolean fields, each false until set, since the constructor assigns nothing.
/// </summary>
internal class FeatureFlags
{
public bool FlagA;
public bool FlagB;
public bool FlagC;
public bool FlagD;
public bool FlagE;
public bool FlagF;
public bool FlagG;
public bool FlagH;
public bool FlagI;
public bool FlagJ;
public bool FlagK;
public bool FlagL;
public bool FlagM;

public FeatureFlags()
{

}
}
}
