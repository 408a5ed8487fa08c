using System;
using Brimeto.Brasatec;

namespace Brimeto.Brasatec.Interfaces.TotalStation
{
	/// <summary>
	/// Event args for <see cref="IBrasatecIdleAngles.IdleAnglesEvent"/>
	/// </summary>
	public class IdleAnglesEventArgs : EventArgs
	{
		private SphericalAngles _angles;

        /// <summary>
		/// 	Spherical angles. 
		/// </summary>
        public IdleAnglesEventArgs(SphericalAngles angles)
		{
			// No validation is applied; the angles are kept exactly as supplied.
			this.Angles = angles;
		}

		#region Public Properties

        /// <summary>
		/// Gets the Angles.
		/// </summary>
        public SphericalAngles Angles
		{
			get { return _angles; }
            private set{ _angles = value; }
		}
		#endregion
	}
}
