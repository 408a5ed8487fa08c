using System;

namespace Brimeto.Brasatec.Interfaces.Gnss.Rtk
{
    /// <summary>
    /// The event data of a change of the survey state.
    /// </summary>
    public class SurveyStateChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="SurveyStateChangedEventArgs"/> class.
        /// </summary>
        /// <param name="surveyState">The new survey state.</param>
        public SurveyStateChangedEventArgs(SurveyState surveyState)
        {
            this.SurveyState = surveyState;
        }

        /// <summary>
        /// Gets the new survey state.
        /// </summary>
        public SurveyState SurveyState { get; private set; }
    }
}
