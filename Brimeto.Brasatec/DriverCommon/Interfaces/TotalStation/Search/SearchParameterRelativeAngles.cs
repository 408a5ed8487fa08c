/*
 * Holds the horizontal and vertical relative angles for a search, each bounded by a minimum and
 * maximum fixed at construction. Both current angles start at their minimums. The setters reject
 * any value outside the inclusive range with ArgumentOutOfRangeException. The limits have private
 * setters, so nothing outside this class can move them.
 */
using System;
using Brimeto.Brasatec.Interfaces.TotalStation.Search;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.TotalStation.Search
{
    /// <seealso cref="Brimeto.Brasatec.Interfaces.TotalStation.Search.SearchParameterType.RelativeAngles"/>
    public class SearchParameterRelativeAngles : ISearchParameterRelativeAngles
    {
        /// <summary>
        /// The limits are not checked against each other. With a minimum of 1 and a maximum of 0,
        /// every value fails one of the two setter checks.
        /// </summary>
        public SearchParameterRelativeAngles( double verticalAngleMinimum, double verticalAngleMaximum, double horizontalAngleMinimum, double horizontalAngleMaximum )
        {
            VerticalAngleMinimum = verticalAngleMinimum;
            VerticalAngleMaximum = verticalAngleMaximum;
            HorizontalAngleMinimum = horizontalAngleMinimum;
            HorizontalAngleMaximum = horizontalAngleMaximum;
            // The backing fields are written directly rather than through the setters, so no range
            // check runs here. The starting value is the minimum itself.
            _verticalAngle = VerticalAngleMinimum;
            _horizontalAngle = HorizontalAngleMinimum;
        }

        /// <summary>
        /// Returns <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Search.SearchParameterType.RelativeAngles"/>.
        /// </summary>
        public SearchParameterType Type
        {
            get 
            { 
                return SearchParameterType.RelativeAngles; 
            }
        }

        private double _horizontalAngle;

        /// <exception cref="System.ArgumentOutOfRangeException">
        /// If argument <paramref name="value"/> is bigger than <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Search.ISearchParameterRelativeAngles.HorizontalAngleMaximum"/>.
        /// If argument <paramref name="value"/> is smaller than <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Search.ISearchParameterRelativeAngles.HorizontalAngleMinimum"/>.
        /// </exception>
        public virtual double HorizontalAngle 
        {
            get
            {
                return _horizontalAngle;
            }
            set
            {   
                // Both bounds are inclusive. With limits -0.5 and 0.5, setting 0.5 is stored, 0.6
                // fails this check, and -0.6 fails the next one. A NaN value passes both checks,
                // because every comparison with NaN is false.
                if ( value > HorizontalAngleMaximum )
                {
                    throw new ArgumentOutOfRangeException ( "value", 
                                                            String.Format( "Value ({0} rad) must not be bigger than horizontal angle maximum ({1} rad).",
                                                            value,
                                                            HorizontalAngleMaximum ) );
                }

                if ( value < HorizontalAngleMinimum )
                {
                    throw new ArgumentOutOfRangeException ( "value", 
                                                            String.Format( "Value ({0} rad) must not be smaller than horizontal angle minimum ({1} rad).",
                                                            value,
                                                            HorizontalAngleMinimum ) );
                }

                // Reached only after both checks pass, so a rejected value leaves the previous
                // angle in place.
                _horizontalAngle = value; 
            }
        }

        private double _verticalAngle;

        /// <exception cref="System.ArgumentOutOfRangeException">
        /// If argument <paramref name="value"/> is bigger than <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Search.ISearchParameterRelativeAngles.VerticalAngleMaximum"/>.
        /// If argument <paramref name="value"/> is smaller than <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Search.ISearchParameterRelativeAngles.VerticalAngleMinimum"/>.
        /// </exception>
        public virtual double VerticalAngle
        {
            get
            {
                return _verticalAngle;
            }
            set
            {
                // Uses the same inclusive checks as HorizontalAngle, but against the vertical
                // limits. The message reports the value and the limit it crossed.
                if ( value > VerticalAngleMaximum )
                {
                    throw new ArgumentOutOfRangeException ( "value", 
                                                            String.Format( "Value ({0} rad) must not be bigger than vertical angle maximum ({1} rad).",
                                                            value,
                                                            VerticalAngleMaximum ) );
                }

                if ( value < VerticalAngleMinimum )
                {
                    throw new ArgumentOutOfRangeException ( "value", 
                                                            String.Format( "Value ({0} rad) must not be smaller than vertical angle minimum ({1} rad).",
                                                            value,
                                                            VerticalAngleMinimum ) );
                }

                // Like the horizontal setter, an exception on either check leaves the stored
                // vertical angle unchanged.
                _verticalAngle = value; 
            }
        }

        /// <summary>
        /// Gets <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Search.ISearchParameterRelativeAngles.VerticalAngleMinimum"/>.
        /// </summary>
        /// <returns>
        /// Unit rad.
        /// </returns>
        public double VerticalAngleMinimum { get; private set; }

        /// <summary>
        /// Gets <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Search.ISearchParameterRelativeAngles.VerticalAngleMaximum"/>.
        /// </summary>
        /// <returns>
        /// Unit rad.
        /// </returns>
        public double VerticalAngleMaximum { get; private set; }

        /// <summary>
        /// Gets <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Search.ISearchParameterRelativeAngles.HorizontalAngleMinimum"/>.
        /// </summary>
        /// <returns>
        /// Unit rad.
        /// </returns>
        public double HorizontalAngleMinimum { get; private set; }
 
        /// <summary>
        /// Gets <see cref="Brimeto.Brasatec.Interfaces.TotalStation.Search.ISearchParameterRelativeAngles.HorizontalAngleMaximum"/>.
        /// </summary>
        /// <returns>
        /// Unit rad.
        /// </returns>
        public double HorizontalAngleMaximum { get; private set; }
    }
}
