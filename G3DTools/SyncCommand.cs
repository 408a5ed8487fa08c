/*
 * ICommand implementations for binding that wrap an action and an optional predicate deciding
 * whether it may run; the generic form casts the command parameter to T. Neither raises
 * CanExecuteChanged on its own, so callers invoke RaiseCanExecuteChanged when the predicate's
 * inputs change.
 */
using System;
using System.Windows.Input;

namespace G3DTools
{
    public class SyncCommand : ICommand
    {
        readonly Action _execute;
        readonly Func<bool> _canExecute;

        public SyncCommand(Action execute)
            : this(execute, null)
        {
        }

        public SyncCommand(Action execute, Func<bool> canExecute)
        {
            // A null action is rejected here, so Execute needs no null check.
            _execute = execute ?? throw new ArgumentNullException("param: execute");
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            // With no predicate, the command is always enabled.
            return _canExecute != null ? _canExecute() : true;
        }

        public void Execute(object parameter)
        {
            _execute();
        }

        public void RaiseCanExecuteChanged()
        {
            if (CanExecuteChanged == null)
            {
                return;
            }

            CanExecuteChanged(this, EventArgs.Empty);
        }
    }

    public class SyncCommand<T> : ICommand
    {
        readonly Action<T> _execute;
        readonly Func<T, bool> _canExecute;

        public SyncCommand(Action<T> execute)
            : this(execute, null)
        {
        }

        public SyncCommand(Action<T> execute, Func<T, bool> canExecute)
        {
            _execute = execute ?? throw new ArgumentNullException("param: execute");
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            // A null parameter reports true without calling the predicate. Otherwise a value that
            // is not a T makes the cast throw InvalidCastException.
            if (parameter == null)
            {
                return true;
            }
            
            return _canExecute != null ? _canExecute((T)parameter) : true;
        }

        public void Execute(object parameter)
        {
            // The parameter is cast before the call, so a wrong type throws InvalidCastException
            // before the action runs.
            _execute((T)parameter);
        }

        public void RaiseCanExecuteChanged()
        {
            if (CanExecuteChanged == null)
            {
                return;
            }

            CanExecuteChanged(this, EventArgs.Empty);
        }
    }
}
