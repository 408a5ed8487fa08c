using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.ElectronicBubble
{
    /// <summary>
    /// The event data of a change of the electronic bubble state.
    /// </summary>
    public class ElectronicBubbleStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ElectronicBubbleStateChangedEventArgs"/>
        /// class.
        /// </summary>
        /// <param name="electronicBubbleState">The new state.</param>
        public ElectronicBubbleStateChangedEventArgs(ElectronicBubbleState electronicBubbleState)
        {
            this.ElectronicBubbleState = electronicBubbleState;
        }

        /// <summary>
        /// Gets the new state.
        /// </summary>
        public ElectronicBubbleState ElectronicBubbleState { get; private set; }
    }
}
