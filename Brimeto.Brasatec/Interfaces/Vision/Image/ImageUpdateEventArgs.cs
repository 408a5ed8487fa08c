/*
 * Event data carrying one image capture, set once in the constructor.
 */
using System;

namespace Brimeto.Brasatec.Interfaces.Vision.Image
{
	public class ImageUpdateEventArgs : EventArgs
	{
		public ImageUpdateEventArgs(IImageCapture image)
		{
			Image = image;
		}

		public IImageCapture Image { get; private set; }
	}
}
