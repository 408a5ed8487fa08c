/*
 * Copies a receiver file's creation time, name and size from its proxy into the common file info,
 * at construction and on each UpdateFromProxy call.
 */
using System;
using Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Files;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Gnss.Wrapper;


namespace App.ElectronicBubble
{
    internal class ReceiverFileDetails : ReceiverFileInfo, IProxyObjectHolder<ReceiverFileInfoProxy>
    {
        public ReceiverFileDetails(ReceiverFileInfoProxy proxyObject)
        {
            ProxyObject = proxyObject;
            UpdateFromProxy();
        }

        public ReceiverFileInfoProxy ProxyObject { get; private set; }

        public void UpdateFromProxy()
        {
            DateTime dateTimeStart = new DateTime(1970, 1, 1, 0, 0, 0);
            // The proxy gives creation time as seconds after 1970-01-01, so a value of 86400
            // becomes 1970-01-02 00:00.
            Created = dateTimeStart.AddSeconds(ProxyObject.getCreated());
            FileName = ProxyObject.getFileName();
            Size = ProxyObject.getSize();
        }
    }
}
