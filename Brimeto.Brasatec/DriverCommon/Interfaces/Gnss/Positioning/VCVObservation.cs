namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    using Brimeto.Brasatec.Interfaces.Gnss.Positioning;

    /// <summary>
    /// The observation type Variance/Covariance.
    /// </summary>
    public class VCVObservation : IVCVObservation
    {
        /// <summary>        
        /// Variance of N. Is 0.0 of not available.
        /// </summary>
        private double vCVxx;

        /// <summary>        
        /// Covariance of N and E (usually 0). Is 0.0 of not available.
        /// </summary>
        private double vCVxy;

        /// <summary>
        /// Covariance of h and N (usually 0). Is 0.0 of not available.
        /// </summary>
        private double vCVxz;

        /// <summary>        
        /// Variance of E. Is 0.0 of not available.
        /// </summary>
        private double vCVyy;

        /// <summary>
        /// Covariance of h and E (usually 0). Is 0.0 of not available.
        /// </summary>
        private double vCVyz;

        /// <summary>        
        /// Variance of h. Is 0.0 of not available.
        /// </summary>
        private double vCVzz;

        /// <summary>
        /// The unit variance, computed by the calculated GNSS recice. Is 0.0 of not available.
        /// </summary>
        private double unitVariance;

        /// <summary>
        /// Every value is fixed at construction because all setters are private. The x, y and z
        /// axes map to N, E and h, and 0.0 in any slot means the value is not available.
        /// </summary>
        public VCVObservation(double vCVxx, double vCVxy, double vCVxz, double vCVyy, double vCVyz, double vCVzz, double unitVariance)
        {
            // Together these six values fill the symmetric 3x3 matrix, with xy equal to yx and so
            // on. A variance of 0.0004 for N corresponds to a standard deviation of 0.02.
            VCVxx = vCVxx;
            VCVxy = vCVxy;
            VCVxz = vCVxz;
            VCVyy = vCVyy;
            VCVyz = vCVyz;
            VCVzz = vCVzz;
            UnitVariance = unitVariance;
        }

        /// <summary>
        /// Gets the observation type.
        /// </summary>
        public virtual ObservationType ObservationType 
        {
            // The property is virtual, so a subclass can report a different observation type.
            get { return ObservationType.VCV; }
        }

        /// <summary>
        /// Gets Variance of N. Is 0.0 of not available.
        /// </summary>
        public double VCVxx 
        {
            get { return this.vCVxx; }
            private set { this.vCVxx = value; }
        }

        /// <summary>
        /// Gets Covariance of N and E (usually 0). Is 0.0 of not available.
        /// </summary>
        public double VCVxy 
        {
            get { return this.vCVxy; }
            private set { this.vCVxy = value; }
        }

        /// <summary>
        /// Gets Covariance of h and N (usually 0). Is 0.0 of not available.
        /// </summary>
        public double VCVxz 
        {
            get { return this.vCVxz; }
            private set { this.vCVxz = value; }
        }

        /// <summary>
        /// Gets Variance of E. Is 0.0 of not available.
        /// </summary>
        public double VCVyy 
        {
            get { return this.vCVyy; }
            private set { this.vCVyy = value; }
        }

        /// <summary>
        /// Gets Covariance of h and E (usually 0). Is 0.0 of not available.
        /// </summary>
        public double VCVyz 
        {
            get { return this.vCVyz; }
            private set { this.vCVyz = value; }
        }

        /// <summary>
        /// Gets Variance of h. Is 0.0 of not available.
        /// </summary>
        public double VCVzz 
        {
            get { return this.vCVzz; }
            private set { this.vCVzz = value; }
        }

        /// <summary>
        /// Gets the unit variance, computed by the calculated GNSS recice. Is 0.0 of not available.
        /// </summary>
        public double UnitVariance 
        {
            get { return this.unitVariance; }
            // The private setter keeps the value as given at construction.
            private set { this.unitVariance = value; }
        }
    }
}
