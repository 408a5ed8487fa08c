/*
 * Event data carrying a focus state, fixed at construction because the setter is private.
 */
using System;

namespace Brimeto.Brasatec.Interfaces.Vision.Focus
{
    public class FocusStateChangedEventArgs : EventArgs
    {
        public FocusStateChangedEventArgs(FocusState state)
        {
            State = state;
        }

        public FocusState State { get; private set; }
    }
}
