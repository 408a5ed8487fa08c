/*
 * Turns native RTK connection-state callbacks into NtripConnectionStatusChangedEventArgs and puts
 * them on an event queue instead of raising them directly. The driver calls
 * onConnectionStateChanged. The proxy status is translated back to the public GPRSNtripStartStatus
 * through the nested mapping table, and the event is enqueued, so subscribers get it wherever that
 * queue is drained. The queue is assigned from outside through its property.
 */
using System;
using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace App.ElectronicBubble
{
  internal class ConnectionStatusListener : IRTKConnectionStatusListenerProxy, IListenerBridge<NtripConnectionStatusChangedEventArgs>
  {
    public IEventInvokeQueue<NtripConnectionStatusChangedEventArgs> EventInvokeQueue { get; set; }

    public System.EventHandler<NtripConnectionStatusChangedEventArgs> EventHandler { get; set; }

    public override void onConnectionStateChanged(RTKConnectionStatusUpdateProxy ntripConnectionStatusUpdate)
    {
      IEventInvokeQueue<NtripConnectionStatusChangedEventArgs> queue = this.EventInvokeQueue;
      // Until a queue has been assigned, status updates are dropped rather than buffered.
      if (queue == null)
      {
        return;
      }

      // MapValueToKey looks up in reverse, from the proxy value on the right of each Add pair to
      // the public status on the left; for example GPRSNTRIP_End yields Complete.
      queue.Enqueue(new NtripConnectionStatusChangedEventArgs(GprsStartStatusMap.Map.MapValueToKey(ntripConnectionStatusUpdate.getStatus())));
    }

    /// <summary>
    /// Fill pairs sixteen public statuses with proxy counterparts, and some names differ between
    /// the sides, such as SourceTable and GPRSNTRIP_GetSourceTable.
    /// </summary>
    private sealed class GprsStartStatusMap : MappingTable<GprsStartStatusMap, GPRSNtripStartStatus, GPRSNtripStartStatusProxy>
    {
      protected override void Fill()
      {
        this.Add(GPRSNtripStartStatus.CheckPPP, GPRSNtripStartStatusProxy.GPRSNTRIP_CheckPPP);
        this.Add(GPRSNtripStartStatus.CheckPin, GPRSNtripStartStatusProxy.GPRSNTRIP_CheckPin);
        this.Add(GPRSNtripStartStatus.Complete, GPRSNtripStartStatusProxy.GPRSNTRIP_End);
        this.Add(GPRSNtripStartStatus.InitPPP, GPRSNtripStartStatusProxy.GPRSNTRIP_InitPPP);
        this.Add(GPRSNtripStartStatus.InitNtrip, GPRSNtripStartStatusProxy.GPRSNTRIP_InitNTRIP);
        this.Add(GPRSNtripStartStatus.NtripRunning, GPRSNtripStartStatusProxy.GPRSNTRIP_NTRIPRunning);
        this.Add(GPRSNtripStartStatus.PPPRunning, GPRSNtripStartStatusProxy.GPRSNTRIP_PPPRunning);
        this.Add(GPRSNtripStartStatus.Prepare, GPRSNtripStartStatusProxy.GPRSNTRIP_Prepare);
        this.Add(GPRSNtripStartStatus.SourceTable, GPRSNtripStartStatusProxy.GPRSNTRIP_GetSourceTable);
        this.Add(GPRSNtripStartStatus.SourceTableCount, GPRSNtripStartStatusProxy.GPRSNTRIP_GetSourceTableCount);
        this.Add(GPRSNtripStartStatus.StartNTRIP, GPRSNtripStartStatusProxy.GPRSNTRIP_StartNTRIP);
        this.Add(GPRSNtripStartStatus.StartPPP, GPRSNtripStartStatusProxy.GPRSNTRIP_StartPPP);
        this.Add(GPRSNtripStartStatus.StartRTXViaIP, GPRSNtripStartStatusProxy.GPRSNTRIP_StartRTXViaIP);
        this.Add(GPRSNtripStartStatus.StartRTXViaSatellite, GPRSNtripStartStatusProxy.GPRSNTRIP_StartRTXViaSatellite);
        this.Add(GPRSNtripStartStatus.WaitingForCorrectiondata, GPRSNtripStartStatusProxy.GPRSNTRIP_WaitCorrectiondata);
        this.Add(GPRSNtripStartStatus.RTXViaSatelliteRunning, GPRSNtripStartStatusProxy.GPRSNTRIP_RTXViaSatelliteRunning);
      }
    }
  }
}
