namespace Brimeto.Brasatec.DriverProxy.Gnss.Wrapper
{
    /// <summary>
    /// Solution types of a GNSS position.
    /// </summary>
    public enum SolutionTypeProxy
    {
    ST_Autonomous,
    ST_Differential,
    ST_RTK,
    ST_RTKFloat,
    ST_RTX,
    ST_SBAS,
    ST_XFill,
    }
}
