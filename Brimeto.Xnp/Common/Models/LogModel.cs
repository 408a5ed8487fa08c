/*
 * Holds two independent LogMessage slots, a status and a log entry, and each raises its own change
 * event whenever it is set. Listeners read the new value from the property after the event, since
 * the event args carry nothing. Setting the same message again still raises the event.
 */
using System;
using Brimeto.Xnp.Common.HelpClasses;

namespace Brimeto.Xnp.Common.Models
{
    internal class LogModel:  ILogModel
    {
        private LogMessage _statusString;
        public event EventHandler StatusStringChanged;

        public LogMessage StatusString
        {
            get { return _statusString; }
            set
            {
                _statusString = value;
                OnStatusStringChanged();
            }
        }

        private void OnStatusStringChanged()
        {
            // The event is null when it has no subscribers, so this check avoids invoking a null
            // delegate.
            if (StatusStringChanged != null)
                StatusStringChanged(this, new EventArgs());
        }


        private LogMessage _logString;
        public event EventHandler LogStringChanged;

        public LogMessage LogString
        {
            get { return _logString; }
            set
            {
                _logString = value;
                OnLogStringChanged();
            }
        }

        private void OnLogStringChanged()
        {
            if (LogStringChanged != null)
                LogStringChanged(this, new EventArgs());
        }

    }
}
