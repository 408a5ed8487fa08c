/*
 * Event data carrying one streamed frame as an IImagePropertyCapture, set once in the constructor.
 */
using System;
using Brimeto.Brasatec.Interfaces.Vision.Image;

namespace Brimeto.Brasatec.Interfaces.Vision.Video
{
	public class VideoStreamingUpdateEventArgs : EventArgs
	{
		public VideoStreamingUpdateEventArgs(IImagePropertyCapture imageCapture)
		{
			Image = imageCapture;
		}

		public IImagePropertyCapture Image { get; private set; }
	}
}
