using System;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Types;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Utilities.Frame
{
	/// <summary>
	/// Base class describing a rectangle frame.
	/// </summary>
	public class FrameArea : FrameBase, IFrameArea
	{
		/// <summary>
		/// Start horizontal angle for the frame.
		/// </summary>
		private double _startHorizontalAngle;

		/// <summary>
		/// Stop horizontal angle for the frame.
		/// </summary>
		private double _stopHorizontalAngle;

		/// <summary>
		/// Initializes a new instance of the <see cref="FrameArea"/> class.
		/// </summary>
		/// <param name="min">All angle below this vertical angle can not be represented. From 0 to PI.</param>
		/// <param name="max">All angle above this vertical angle can not be represented. From 0 to PI.</param>
		public FrameArea(double min, double max) : base(min, max)
				{
			
		}

		/// <summary>
		/// The frame type is fixed for every area frame; Equals checks it together with the base
		/// comparison and the start and stop horizontal angles.
		/// </summary>
		public FrameType FrameType
		{
			get
			{
				return FrameType.Area;
			}
		}

		#region IRotationConstraint implementation

		/// <summary>
		/// Determines whether the specified frame is equal to this frame.
		/// </summary>
		/// <returns><c>true</c>, if the frames are equal, <c>false</c> otherwise.</returns>
		/// <param name="other">The frame to compare with.</param>
		public override bool Equals(IFrame other)
		{
			if (!base.Equals(other))
			{
				return false;
			}

			// The type and the start and stop horizontal angles are added to the base comparison.
			IFrameArea otherArea = other as IFrameArea;
			return FrameType == other.FrameType
				&& otherArea != null
				&& StartHorizontalAngle == otherArea.StartHorizontalAngle
				&& StopHorizontalAngle == otherArea.StopHorizontalAngle;
		}
		#endregion

		#region IFrameRectangular implementation


		/// <summary>
		/// Bounding frame.
		/// </summary>
		/// <value>The bounding frame.</value>
		public IFrameRectangular BoundingFrame
		{
			get
			{
				// A new rectangle is built on every read, so changes to it never reach this area,
				// and later angle changes are not seen by an earlier copy.
				FrameRectangular frame = new FrameRectangular(VerticalLimitMin, VerticalLimitMax);
				// The corners run from start angle at the lower vertical limit to stop angle at
				// the upper limit, so the box covers the full vertical range of the area.
				frame.SetOppositeCorners(
					new HaVaAngles(StartHorizontalAngle,VerticalLimitMin), 
					new HaVaAngles(StopHorizontalAngle,VerticalLimitMax));
				return frame;
			}
		}

		/// <summary>
		/// Returns the horizontal dimension of the frame.
		/// </summary>
		/// <value>The horizontal span.</value>
		public double HorizontalSpan
		{
			// No wrap is applied: a start of 3.0 and a stop of -3.0 give a span of -6.0 rather
			// than the short way across PI.
			get
			{
				// return distance between stop and start
				return StopHorizontalAngle - StartHorizontalAngle;
			}
		}

		/// <summary>
		/// Returns the vertical dimension of the frame.
		/// </summary>
		/// <value>The vertical span.</value>
		public double VerticalSpan
		{
			// The span covers the whole vertical range between the limits, for example 0.5 to 2.0
			// gives 1.5.
			get
			{
				// return distance between v min and v max
				return VerticalLimitMax - VerticalLimitMin;
			}
		}
		#endregion

		#region IFrameArea implementation
		
		/// Start horizontal angle profile. The atan will be from -PI to PI.
		///
		/// <value>The start horizontal angle.</value>
		public double StartHorizontalAngle {
			get {
				return _startHorizontalAngle;
			}
			set {
				_startHorizontalAngle = value;
			}
		}

		/// <summary>
		/// Stop horizontal angle profile. The atan will be from -PI to PI.
		/// </summary>
		/// <value>The stop horizontal angle.</value>
		public double StopHorizontalAngle {
			get {
				return _stopHorizontalAngle;
			}
			set {
				_stopHorizontalAngle = value;
			}
		}
		#endregion
	}
}
