/*
 * Immutable record of a position's uncertainty: per-axis sigmas for north, east and height, a
 * north-east covariance, and an ellipse described by semi-major axis, semi-minor axis and
 * orientation. All seven values are stored as given, and none is derived from the others.
 */
namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    public class PositionSigmaObservation : Brasatec.Interfaces.Gnss.Positioning.IPositionSigmaObservation
    {
        private double m_sigmaNorth;
        private double m_sigmaEast;
        private double m_sigmaHeight;
        private double m_covarianceNE;
        private double m_semiMajorAxis;
        private double m_semiMinorAxis;
        private double m_orientation;

        public double SigmaNorth { get { return m_sigmaNorth; } private set { m_sigmaNorth = value; } }

        public double SigmaEast { get { return m_sigmaEast; } private set { m_sigmaEast = value; } }

        public double SigmaHeight { get { return m_sigmaHeight; } private set { m_sigmaHeight = value; } }


        public double CovarianceNE { get { return m_covarianceNE; } private set { m_covarianceNE = value; } }

        public double SemiMajorAxis { get { return m_semiMajorAxis; } private set { m_semiMajorAxis = value; } }

        public double SemiMinorAxis { get { return m_semiMinorAxis; } private set { m_semiMinorAxis = value; } }

        public double Orientation { get { return m_orientation; } private set { m_orientation = value; } }

        public Brasatec.Interfaces.Gnss.Positioning.ObservationType ObservationType => Brasatec.Interfaces.Gnss.Positioning.ObservationType.PositionSigma;

        /// <summary>
        /// Seven doubles come in a fixed order: sigmaNorth, sigmaEast, sigmaHeight, covarianceNe,
        /// semiMajorAxis, semiMinorAxis, orientation, and a transposed argument compiles without
        /// error. The body assigns them in reverse order, which is harmless since each setter
        /// touches only its own field.
        /// </summary>
        public PositionSigmaObservation(double sigmaNorth, double sigmaEast, double sigmaHeight, double covarianceNe, double semiMajorAxis, double semiMinorAxis, double orientation)
        {
            Orientation = orientation;
            SemiMinorAxis = semiMinorAxis;
            SemiMajorAxis = semiMajorAxis;
            CovarianceNE = covarianceNe;
            SigmaHeight = sigmaHeight;
            SigmaEast = sigmaEast;
            SigmaNorth = sigmaNorth;
        }
    }
}
