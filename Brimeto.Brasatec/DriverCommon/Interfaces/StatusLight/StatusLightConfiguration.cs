/*
 * Holds one status light's settings: its type, a fixed list of supported states, the current state
 * and a brightness. Both constructors fill the state list first, because the LightState setter
 * rejects any state not in that list. The copy constructor reuses another configuration's states,
 * state and brightness under a new type.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.StatusLight;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.StatusLight
{
    /// <summary>
    /// Configuration for a status light.
    /// </summary>
    /// <seealso cref="Brimeto.Brasatec.Interfaces.StatusLight.IStatusLightConfiguration" />
    public class StatusLightConfiguration : IStatusLightConfiguration
    {
        /// <summary>
        /// Set once in a constructor and never replaced; IsSupported and the LightState check both
        /// search it.
        /// </summary>
        private readonly List<StatusLightState> mStates;
        private StatusLightState mState;
        private int mBrightness;
        private StatusLightType mType;

        /// <summary>
        /// Initializes a new instance of the <see cref="StatusLightConfiguration"/> class.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        /// <param name="newType">The new type.</param>
        public StatusLightConfiguration(IStatusLightConfiguration configuration, StatusLightType newType)
        {
            // Must run before LightState is assigned, since the setter checks the value against
            // this list and would otherwise find it null.
            mStates = new List<StatusLightState>(configuration.ListSupportedStatusLightStates());
            LightState = configuration.LightState;
            // The type comes from newType, not from the source, so a configuration can be copied
            // onto another light type with the same states and brightness.
            LightType = newType;
            Brightness = configuration.Brightness;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="StatusLightConfiguration"/> class.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <param name="brightness">The brightness.</param>
        /// <param name="defaultState">The default state.</param>
        /// <param name="supportedStates">The supported states.</param>
        public StatusLightConfiguration(StatusLightType type, int brightness, StatusLightState defaultState, IEnumerable<StatusLightState> supportedStates)
        {
            mStates = new List<StatusLightState>(supportedStates);
            LightType = type;
            // Throws ArgumentException when defaultState is not among supportedStates; with an
            // empty supportedStates every state is rejected.
            LightState = defaultState;
            Brightness = brightness;
        }

        /// <inheritdoc />
        public StatusLightType LightType
        {
            get { return mType; }
            private set { mType = value; }
        }

        /// <inheritdoc />
        public IEnumerable<StatusLightState> ListSupportedStatusLightStates()
        {
            // Returns the stored list object itself rather than a copy.
            return mStates;
        }

        /// <inheritdoc />
        public bool IsSupported(StatusLightState state)
        {
            return mStates.Contains(state);
        }

        /// <inheritdoc />
        public StatusLightState LightState
        {
            get
            {
                return mState;
            }
            set
            {
                if (!IsSupported(value))
                {
                    throw new ArgumentException("LightState is not supported", "value");
                }

                mState = value;
            }
        }

        /// <inheritdoc />
        public int Brightness
        {
            get
            {
                return mBrightness;
            }
            set
            {
                // Both ends are allowed: 0 and 100 are stored, while -1 or 101 throws before the
                // field changes.
                if (value > 100 || value < 0)
                {
                    throw new ArgumentOutOfRangeException("value", "Only values between 0 and 100 allowed for Brightness");
                }

                mBrightness = value;
            }
        }
    }
}
