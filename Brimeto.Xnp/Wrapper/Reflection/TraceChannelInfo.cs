/*
 * Pairs a trace channel's name with its description. Both values are set by the constructor and
 * can be replaced later through the properties.
 */
namespace Brimeto.Xnp.Wrapper.Reflection
{
    internal class TraceChannelInfo
    {
        private string traceChannelName;
        private string traceChannelDescription;

        public string TraceChannelName
        {
            get => this.traceChannelName;
            set => this.traceChannelName = value;
        }

        public string TraceChannelDescriptiion
        {
            get => this.traceChannelDescription;
            set => this.traceChannelDescription = value;
        }

        public TraceChannelInfo(string traceChannelName, string traceChannelDescription)
        {
            this.TraceChannelName = traceChannelName;
            this.TraceChannelDescriptiion = traceChannelDescription;
        }
    }
}
