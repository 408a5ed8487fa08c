/*
 * Mutable motion-state setting reported as the MotionState positioning parameter. It starts at the
 * value given to the constructor, and any later value can be written through State.
 */
using Brimeto.Brasatec.Interfaces.Gnss.Positioning;


namespace Brimeto.Brasatec.DriverCommon.Interfaces.Gnss.Positioning
{
    public class PositioningParameterMotionState : Brasatec.Interfaces.Gnss.Positioning.IPositioningParameterMotionState
    {
        private MotionState m_state;

        public Brasatec.Interfaces.Gnss.Positioning.PositioningParameterType Type => Brasatec.Interfaces.Gnss.Positioning.PositioningParameterType.MotionState;

        /// <summary>
        /// Virtual, so subclasses can override both the getter and the setter.
        /// </summary>
        public virtual MotionState State
        {
            get { return m_state; } 
            set { m_state = value; }
        }

        public PositioningParameterMotionState(Brasatec.Interfaces.Gnss.Positioning.MotionState defaultState)
        {
            m_state = defaultState;
        }

    }
}
