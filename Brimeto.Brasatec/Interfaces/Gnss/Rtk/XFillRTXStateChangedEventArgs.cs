using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The event data of a change of the xFill RTX state.
    /// </summary>
    public class XFillRTXStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="XFillRTXStateChangedEventArgs"/> class.
        /// </summary>
        /// <param name="xFillRTXState">The new xFill RTX state.</param>
        public XFillRTXStateChangedEventArgs(XFillRTXState xFillRTXState)
        {
            this.XFillRTXState = xFillRTXState;
        }

        /// <summary>
        /// Gets the new xFill RTX state.
        /// </summary>
        public XFillRTXState XFillRTXState { get; private set; }
    }
}
