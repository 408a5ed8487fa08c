/*
 * Carries one trace record to event handlers: a mask, a channel number and a Trace_Event, each set
 * by the constructor and kept in a private field behind a read-write property.
 */
using System;
using Brimeto.Core.Supervisor;
using Brimeto.Types;

namespace Brimeto.Xnp.Wrapper
{
    /// <summary> Holds all of the necessary trace data </summary>
    internal class ClientTraceEventArgs : EventArgs
    {
        private uint mTraceMask;
        public uint TraceMask
        {
            get =>
                this.mTraceMask;
            set
            {
                
                this.mTraceMask = value;
            }
        }

        private ushort mTraceChannel;

        public ushort TraceChannel
        {
            get =>
                this.mTraceChannel;
            set
            {
                
                this.mTraceChannel = value;
            }
        }
        
        
        private Trace_Event mTraceEvent;
        public Trace_Event TraceEvent
        {
            get =>
                this.mTraceEvent;
            set
            {
                
                this.mTraceEvent = value;
            }
        }

        /// <summary> Default Constructor </summary>
        public ClientTraceEventArgs (uint traceMask, ushort channel, Trace_Event traceEvent)
        {
            // The constructor goes through the property setters, which store each value unchanged
            // and check nothing, so any mask, channel or event is accepted as given.
            TraceMask = traceMask;
            TraceChannel = channel;
            TraceEvent = traceEvent;
        }
    }
}
