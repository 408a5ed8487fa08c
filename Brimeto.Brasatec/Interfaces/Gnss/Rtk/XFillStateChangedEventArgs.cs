using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The event data of a change of the xFill state.
    /// </summary>
    public class XFillStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="XFillStateChangedEventArgs"/> class.
        /// </summary>
        /// <param name="xFillState">The new xFill state.</param>
        public XFillStateChangedEventArgs(XFillState xFillState)
        {
            this.XFillState = xFillState;
        }

        /// <summary>
        /// Gets the new xFill state.
        /// </summary>
        public XFillState XFillState { get; private set; }
    }
}
