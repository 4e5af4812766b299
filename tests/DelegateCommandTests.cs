/*
 * Checks two rules of DelegateCommand: a null action is refused at construction, and
 * CanExecuteChanged is raised after the action has run, so handlers see its effects.
 */
using System;
using Silverlight.Charting.Charts.Infrastructure;
using Xunit;

namespace Silverlight.Charting.Charts.Tests
{
    public class DelegateCommandTests
    {
        [Fact]
        public void NullActionIsRefused()
        {
            Assert.Throws<ArgumentNullException>(() => new DelegateCommand(null));
        }

        [Fact]
        public void CanExecuteChangedIsRaisedAfterExecute()
        {
            var executed = false;
            var executedBeforeRaise = false;
            var command = new DelegateCommand(param => executed = true);
            // The handler records whether the action had already run at the moment the event
            // fired.
            command.CanExecuteChanged += (sender, e) => executedBeforeRaise = executed;

            command.Execute(null);

            Assert.True(executedBeforeRaise);
        }
    }
}
