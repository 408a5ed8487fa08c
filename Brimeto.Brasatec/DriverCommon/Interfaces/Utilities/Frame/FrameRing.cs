using System;
using Brimeto.Brasatec.Interfaces;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Types;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Utilities.Frame	
{
	/// <summary>
	/// /!\ When using methods that require a position concerning the side on which we ar working we will
	/// take care of the value modulo PI/2. When necessary we will also make other transformation.
	/// /!\ The modulo PI is enough because negative angles have a mirror in positive angles.
	/// </summary>
	public class FrameRing : FrameBase, IFrameRing
	{
		/// <summary>
		/// Start vertical angle for the frame.
		/// </summary>
		double _startVerticalAngle;

		/// <summary>
		/// Stop vertical angle for the frame.
		/// </summary>
		double _stopVerticalAngle;

		/// <summary>
		/// Initializes a new instance of the <see cref="FrameRing"/> class.
		/// </summary>
		/// <param name="min">Min vertical limit.</param>
		/// <param name="max">Max vertical limit.</param>
		public FrameRing(double min,double max) : base(min,max)
		{
		}

		#region IFrameRing implementation
				
		/// Start vertical angle profile. The atan will be from -PI to PI.
		///
		/// <value>The start vertical angle.</value>
		public double StartVerticalAngle {
			get {
				return _startVerticalAngle;
			}
			set {
				_startVerticalAngle = value;
			}
		}

		/// <summary>
		/// Stop vertical angle profile. The atan will be from -PI to PI.
		/// </summary>
		/// <value>The stop vertical angle.</value>
		public double StopVerticalAngle {
			get {
				return _stopVerticalAngle;
			}
			set {
				_stopVerticalAngle = value;
			}
		}
		#endregion

		/// <summary>
		/// Every ring reports the same type, which lets Equals tell rings apart from area frames
		/// that pass the base comparison.
		/// </summary>
		public FrameType FrameType
		{
			get
			{
				return FrameType.Ring;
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

			// The type and the start and stop vertical angles are added to the base comparison.
			IFrameRing ring = other as IFrameRing;
			return FrameType == other.FrameType && ring != null
				&& StartVerticalAngle == ring.StartVerticalAngle
				&& StopVerticalAngle == ring.StopVerticalAngle;
		}
		#endregion

		#region IFrameRectangular implementation

		/// <summary>
		/// The horizontal extent is always the full turn from 0 to 2PI, since a ring goes all the
		/// way round.
		/// </summary>
		public IFrameRectangular BoundingFrame
		{
			get
			{
				FrameRectangular frame = new FrameRectangular(VerticalLimitMin, VerticalLimitMax);
				// Vertical corners come from the start and stop angles, not from the vertical
				// limits used to build the rectangle.
				frame.SetOppositeCorners(
					new HaVaAngles(0.0d, StartVerticalAngle), 
					new HaVaAngles(2.0d*Math.PI, StopVerticalAngle));
					return frame;
			}
		}

		/// <summary>
		/// Returns the horizontal dimension of the frame.
		/// /!\ The horizontal dimension is always 2PI for the ring frame.
		/// </summary>
		/// <value>The horizontal span.</value>
		public double HorizontalSpan
		{
			get
			{
				// The value is constant and does not depend on any angle set on the ring.
				return 2.0*Math.PI;
			}
		}

		/// <summary>
		/// Returns the vertical dimension of the frame.
		/// </summary>
		/// <value>The vertical span.</value>
		public double VerticalSpan
		{
			get
			{
				// This returns the distance between the start and stop vertical angles, the
				// vertical extent of the ring and of its bounding frame.
				return StopVerticalAngle - StartVerticalAngle;
			}
		}
		#endregion
}
}
