/*
 * Event data pairing a capture with its image index; the constructor takes the capture first, and
 * both values are set only there.
 */
using System;

using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.Interfaces.Vision.Panorama
{
	public class PanoramaUpdateEventArgs : EventArgs
	{
		public PanoramaUpdateEventArgs(ICapture capture, int index)
		{
			ImageIndex = index;
			Capture = capture;
		}

		public int ImageIndex { get; private set; }
		public ICapture Capture { get; private set; }
	}
}
