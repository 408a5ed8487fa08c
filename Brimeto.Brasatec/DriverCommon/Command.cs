/*
 * Holds an action and an optional rollback action; CommandQueue runs the action and stacks the
 * rollback so rollbacks run in reverse order.
 */
using System;

namespace Brimeto.Brasatec.DriverCommon
{
    public class Command
    {
        public Command(Action action)
        {
            Action = action;
            RollbackAction = null;
        }

        public Command(Action action, Action rollBackAction)
        {
            Action = action;
            RollbackAction = rollBackAction;
        }

        public Action Action { get; private set; }

        public Action RollbackAction { get; private set; }
    }
}
