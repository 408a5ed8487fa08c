using Brimeto.Brasatec.Interfaces.TotalStation;
using Brimeto.Brasatec.Interfaces.TotalStation.Observations;

namespace Brimeto.Brasatec.Interfaces.TotalStation.Targets
{
    /// <summary>
    /// Event argument for <see cref="IBrasatecTargets.TargetChanged"/>.
    /// </summary>
    public class TargetChangedEventArgs : System.EventArgs
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="TargetChangedEventArgs"/> class.
        /// </summary>
        /// <param name="target">
        /// The target.
        /// </param>
        public TargetChangedEventArgs(ITarget target)
        {
            // The target is stored as given, with no null check, so handlers should be ready for a
            // null Target.
            this.Target = target;
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets the target.
        /// </summary>
        public ITarget Target { get; private set; }

        #endregion
    }
}
