namespace App.Variables
{
    /// <summary>
    /// Instrument limits, sensor constants and serial numbers SallnicusTotalStation reads at
    /// connect (ReadCapabilities) and resets to defaults (ResetDefaults).
    /// </summary>
    internal struct CalibrationData
    {
        public double a, b, c, d, e, f, g, h, i, j, k, l, m, n, o, p, q, r, s, t, u, v, w, x, y;

        public string z, aa, ab, ac, ad;
    }

    /// <summary>
    /// Running state of SallnicusTotalStation: whether the active target is the direct reflex,
    /// pressure and temperature, the streamed vertical angle, and the distance and
    /// directional precisions the last measurement was asked for.
    /// </summary>
    internal struct CalibrationData2
    {
        public bool directReflex;

        public double pressure, temperature, verticalAngle, distancePrecision, directionalPrecision;
    }
}
