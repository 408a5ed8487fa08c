/*
 * Holds one Coordinates value, set only by the constructor, and tags it with the Coordinate
 * observation type.
 */
using Brimeto.Brasatec.Interfaces.Gnss;
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    public class CoordinateObservation : ICoordinateObservation
    {
        private Coordinates _coordinates;

        public CoordinateObservation(Coordinates coordinates)
        {
            Coordinates = coordinates;
        }

        /// <summary>
        /// Virtual so a subclass can report another observation type while keeping the stored
        /// coordinates.
        /// </summary>
        public virtual ObservationType ObservationType
        {
            get { return ObservationType.Coordinate; }
        }

        public Coordinates Coordinates
        {
            get { return _coordinates; }
            private set { _coordinates = value; }
        }
    }
}
