namespace Brimeto.Brasatec.Interfaces.TotalStation.Search
{
    /// <summary>
    /// This enum is used to identify the <see cref="ISearchParameter"/> object of a search.
    /// </summary>
    public enum SearchParameterType
    {
        /// <summary>
        /// Type used to identify the absolute angles parameter object. <see cref="ISearchParameterAbsoluteAngles"/>
        /// </summary>
        AbsoluteAngles,

        /// <summary>
        /// Type used to identify the horizontal angle parameter object. <see cref="ISearchParameterHorizontalAngle"/>
        /// </summary>
        HorizontalAngle,

        /// <summary>
        /// Type used to identify the search mode parameter object. <see cref="ISearchParameterMode"/>
        /// </summary>
        Mode,

        /// <summary>
        /// Type used to identify the relative angles parameter object. <see cref="ISearchParameterRelativeAngles"/>
        /// </summary>
        RelativeAngles,

        /// <summary>
        /// Type used to identify the target mode parameter object. <see cref="ISearchParameterTargetMode"/>
        /// </summary>
        TargetMode,

        /// <summary>
        /// Type used to identify the view parameter object. <see cref="ISearchParameterView"/>
        /// </summary>
        View,
    }
}
