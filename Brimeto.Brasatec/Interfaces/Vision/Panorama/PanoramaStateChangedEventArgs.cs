/*
 * Event data carrying a panorama state, fixed at construction because the setter is private.
 */
using System;

namespace Brimeto.Brasatec.Interfaces.Vision.Panorama
{
    public class PanoramaStateChangedEventArgs : EventArgs
    {
        public PanoramaStateChangedEventArgs(PanoramaState state)
        {
            State = state;
        }

        public PanoramaState State { get; private set; }
    }
}
