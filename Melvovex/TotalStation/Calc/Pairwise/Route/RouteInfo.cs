/*
 * Holds a route's start, backsight, goal and optional mount points, plus a list of pairwise data
 * that starts empty and changes only through the list itself, since its setter is private.
 */
using System.Collections.Generic;

namespace Melvovex.TotalStation.Calc.Pairwise.Route
{
    public class RouteInfo
    {
        public Xyz StartPoint { get; private set; }
        public Xyz BacksightPoint { get; private set; }
        public Xyz GoalPoint { get; private set; }
        public Xyz MountPoint { get; private set; }

        /// <summary>
        /// Chains to the four-point constructor with null, so MountPoint stays unset.
        /// </summary>
        public RouteInfo(Xyz sp, Xyz bp, Xyz gp) : this(sp, bp, gp, null)
        {
        }

        public List<PairwiseData> RouteData { get; private set; } = new List<PairwiseData>();

        public RouteInfo(Xyz sp, Xyz bp, Xyz gp, Xyz mp)
        {
            StartPoint = sp;
            BacksightPoint = bp;
            GoalPoint = gp;
            MountPoint = mp;
        }
    }
}
