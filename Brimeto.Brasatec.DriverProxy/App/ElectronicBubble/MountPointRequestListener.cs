/*
 * Answers the driver's blocking request to choose an NTRIP mount point. selectMountPointList
 * parses the native list into field arrays and passes them to subscribers through
 * MountPointRequestedEventArgs on a thread-pool task. The calling thread waits until that task
 * ends, then returns the chosen mount point or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Brimeto.Brasatec;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;
using Brimeto.Brasatec.Interfaces.Gnss.Rtk;

namespace App.ElectronicBubble
{
  internal class MountPointRequestListener : IMountPointRequestCallbackProxy, IListenerBridge<MountPointRequestedEventArgs>
  {
    public IEventInvokeQueue<MountPointRequestedEventArgs> EventInvokeQueue { get; set; }

    public EventHandler<MountPointRequestedEventArgs> EventHandler { get; set; }

    public override string selectMountPointList(MountPointListProxy mountPointList)
    {
      var mountPointLists = new List<string[]>();
      StringVectorGNSS items = mountPointList.getList();

      for (var index = 0; index < items.Count; index++)
      {
        try
        {
          // Each entry is split on ';' and its first field dropped, and only entries with more
          // than two fields are kept, e.g. "a;b;c" gives {"b","c"} while "a;b" is skipped.
          var fields = items.getitem(index).Split(new[] { ';' });
          var values = new string[fields.Length - 1];
          Array.Copy(fields, 1, values, 0, values.Length);
          if (fields.Length > 2)
          {
            mountPointLists.Add(values);
          }
        }
        catch (NullReferenceException)
        {
          this.EventInvokeQueue.Sensor.ErrorLog("MountPointRequestListener", "Unable to convert native mountpoint string on index {0}.", index);
        }
      }

      var requestArgs = new MountPointRequestedEventArgs(() => mountPointLists);
      // Stays empty when no handler is attached, the handler cancels, leaves MountPoint empty, or
      // throws.
      var mountPoint = string.Empty;
      var done = new ManualResetEvent(false);

      Task.Run(() =>
          {
            try
            {
              var handler = this.EventHandler;
              if (handler != null)
              {
                EventHandler<MountPointRequestedEventArgs> current = this.EventHandler;
                current(this, requestArgs);
                if (!requestArgs.Cancel && !string.IsNullOrEmpty(requestArgs.MountPoint))
                {
                  mountPoint = requestArgs.MountPoint;
                }
              }
            }
            catch (Exception ex)
            {
              this.EventInvokeQueue.Sensor.ErrorLog("EventHandler<MountPointRequestedEventArgs>", ex, "MountPointRequest handler");
              EventHandlerExceptionNotifier.Instance.OnExceptionOccured(this, ex);
            }
            finally
            {
              // Set in finally so WaitOne below is released even when the handler throws;
              // otherwise the driver's calling thread would stay blocked.
              done.Set();
            }
          });
      done.WaitOne();
      return mountPoint;
    }
  }
}
