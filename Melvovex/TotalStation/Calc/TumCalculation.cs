/*
 * Declares one numeric constant, 6.370e6, and enumerations of statuses, pairing types, directions,
 * offset base points and views for total-station calculations, with no logic of its own.
 */
using System;

using static System.Math;



namespace Melvovex.TotalStation.Calc
{
    static class tsConstant
    {
        public const double Re = 6.370e6;
    }

    /// <summary>
    /// Normal has the value 0, so an unset field reads as Normal.
    /// </summary>
    public enum PairwiseStatus
    {
        Normal,
        Error1,
        Error2,
        Error3,
        Error4,
    }

    public enum PairwiseCount
    {
        Type_1r, Type_1L, Type_2L, Type_2r, Type_3r, Type_3L
    }

    public enum CenteringLineDirection
    {
        None, Left, Right
    }

    public enum CorneringOffsetBasePoint
    {
        Point1, Point2
    }

    public enum StakeoutDirection
    {
        Unknown, Right, Left, Front, Back, Up, Down
    }

    public enum StakeoutView
    {
        ToPrism, ToInstrument
    }
}
