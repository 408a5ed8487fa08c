using System;
using System.Collections.Generic;

namespace Brimeto.Brasatec.DriverCommon
{
    /// <summary>
    /// This class implements an execution and rollback scheme with a stack.
    /// </summary>
    /// <example>
    /// CommandQueue commandQueue = new CommandQueue(() => ErrorOccurred);
    /// CommandQueue.Enqueue(new Command(() => DoOneThing(), () => UndoOneThing());
    /// CommandQueue.Enqueue(new Command(() => DoOtherThing(), () => UndoOtherThing());
    /// var bResults = CommandQueue.run();
    /// </example>
    public class CommandQueue
    {
        private readonly Func<bool> m_RollbackCondition;

        /// <summary>
        /// By saving the rollbackAction in a stack we can run it in
        /// the reverse order as which the action was invoked.
        /// </summary>
        private Stack<Action> m_RollbackActionStack;

        /// <summary>
        /// Created on first use through m_Commands. Both collections are lazy, so an unused queue
        /// allocates nothing.
        /// </summary>
        private Queue<Command> commands;

        /// <summary>
        /// The condition is polled after every command. If it is null, Run never rolls back and
        /// always returns true unless an action throws.
        /// </summary>
        public CommandQueue(Func<bool> rollbackCondition)
        {
            m_RollbackCondition = rollbackCondition;
        }

        public void Enqueue(Command command)
        {
            m_Commands.Enqueue(command);
        }

        private Queue<Command> m_Commands => commands ?? (commands = new Queue<Command>());

        private Stack<Action> m_RollbackActions => m_RollbackActionStack ?? (m_RollbackActionStack = new Stack<Action>());

        /// <summary>
        /// Perform each action in the queue. Roll back where required.
        /// </summary>
        /// <returns>true if all actions in the queue run with success, otherwise false. </returns>
        public bool Run()
        {
            // An action that throws ends Run with the exception. Its own rollback is not pushed,
            // and earlier rollbacks stay on the stack until Rollback is called.
            while (m_Commands.Count != 0)
            {
                Command command = m_Commands.Dequeue();

                var action = command.Action;
                if (action != null)
                    action();

                // The rollback is pushed after its action runs, so a step that trips the condition
                // is undone too, last in, first out.
                if (command.RollbackAction != null)
                    m_RollbackActions.Push(command.RollbackAction);

                if (m_RollbackCondition != null && m_RollbackCondition())
                {
                    Rollback();
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Can be called directly, for example after Run threw. It also drops commands that have
        /// not run yet. If a rollback throws, the remaining ones stay stacked.
        /// </summary>
        public void Rollback()
        {
            while (m_RollbackActions.Count != 0)
            {
                Action rollbackAction = m_RollbackActions.Pop(); //Rollback actions given by the programmerMUST run without exceptions.
                rollbackAction();
            }

            m_Commands.Clear();
        }
    }
}
