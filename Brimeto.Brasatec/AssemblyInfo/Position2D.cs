namespace AssemblyInfo
{
    /// <summary>
    /// A two-dimensional position.
    /// </summary>
    internal struct Position2D
    {

    /// <summary>
    /// The X value.
    /// </summary>
    public double X;
  

    /// <summary>
    /// The Y value.
    /// </summary>
    public double Y;
  };

}
