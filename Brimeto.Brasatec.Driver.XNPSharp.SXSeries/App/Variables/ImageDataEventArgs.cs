/*
 * Event data for one received image: the camera id, raw bytes, frame source, capture metadata and
 * pixel format. Every setter is private, so the values are fixed once the constructor has run.
 */
using System;
using Brimeto.Sally.CameraS;

namespace App.Variables
{
	internal class ImageDataEventArgs : EventArgs
	{
		private CameraId cameraId;

		private ComplexRecord frameSource;

		private ValueRecord pixelFormat;

		private byte[] data;

		private CaptureMode metadata;

		public CameraId CameraId
		{
			get
			{
				return this.cameraId;
			}
			private set
			{
				this.cameraId = value;
			}
		}

		public ComplexRecord FrameSource
		{
			get
			{
				return this.frameSource;
			}
			private set
			{
				this.frameSource = value;
			}
		}

		public ValueRecord PixelFormat
		{
			get
			{
				return this.pixelFormat;
			}
			private set
			{
				this.pixelFormat = value;
			}
		}

		public byte[] Data
		{
			get
			{
				return this.data;
			}
			private set
			{
				this.data = value;
			}
		}

		public CaptureMode Metadata
		{
			get
			{
				return this.metadata;
			}
			private set
			{
				this.metadata = value;
			}
		}

		/// <summary>
		/// The parameter order differs from the property order: data is second, metadata fourth and
		/// pixel format last. The array is stored as passed, not copied, so later changes by the
		/// caller show through Data.
		/// </summary>
		public ImageDataEventArgs(CameraId cameraId, byte[] data, ComplexRecord frameSource, CaptureMode metadata, ValueRecord pixelFormat)
		{
			this.CameraId = cameraId;
			this.Data = data;
			this.FrameSource = frameSource;
			this.Metadata = metadata;
			this.PixelFormat = pixelFormat;
		}
	}
}
