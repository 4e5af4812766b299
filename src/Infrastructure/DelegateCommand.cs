/*
 * Adapts delegates to ICommand. Execute runs the supplied action, and CanExecute consults an
 * optional predicate, so a command built without one is always executable.
 */
using System;
using System.Windows.Input;

namespace Silverlight.Charting.Charts.Infrastructure
{
    public class DelegateCommand : ICommand
    {
        private readonly Func<object, bool> canExecute;
        private readonly Action<object> executeAction;

        public DelegateCommand(Action<object> executeAction)
        {
            if (/*too smart for resharper*/ null == executeAction)
            {
                throw new ArgumentNullException("executeAction");
            }

            this.executeAction = executeAction;
        }

        public DelegateCommand(Action<object> executeAction, Func<object, bool> canExecute)
            : this(executeAction)
        {
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged;

        public bool CanExecute(object parameter)
        {
            // A null predicate means the command is always enabled; otherwise the parameter is
            // passed straight to the predicate.
            return null == this.canExecute || this.canExecute.Invoke(parameter);
        }

        public void Execute(object parameter)
        {
            this.executeAction.Invoke(parameter);
            // Raising after every run lets bound controls re-query CanExecute, since the action
            // may have changed what the predicate returns.
            this.RaiseCanExecuteChanged();
        }

        public void RaiseCanExecuteChanged()
        {
            // Copying to a local keeps the null check and the call on the same delegate even if a
            // subscriber detaches in between.
            var handler = this.CanExecuteChanged;
            if (null != handler)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
