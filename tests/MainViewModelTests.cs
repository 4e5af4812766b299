/*
 * Checks how MainViewModel's ChangeChartCommand picks a chart by name. A known name sets Chart and
 * raises ChartChanged with that chart. CanExecute refuses an unknown name, the chart already
 * shown, and any change while no handler listens to ChartChanged.
 */
using Silverlight.Charting.Charts.Infrastructure;
using Silverlight.Charting.Charts.ViewModels;
using Xunit;

namespace Silverlight.Charting.Charts.Tests
{
    public class MainViewModelTests
    {
        [Fact]
        public void ChangeChartCommandShowsTheCoppockChart()
        {
            var viewModel = new MainViewModel();
            ChartChangedEventArgs raised = null;
            viewModel.ChartChanged += (sender, e) => raised = e;

            Assert.True(viewModel.ChangeChartCommand.CanExecute("Coppock"));
            viewModel.ChangeChartCommand.Execute("Coppock");

            Assert.Equal(Enums.ChartType.Coppock, raised.Chart);
            Assert.Equal(Enums.ChartType.Coppock, viewModel.Chart);
        }

        [Fact]
        public void ChangeChartCommandRefusesUnknownCurrentOrUnwatchedCharts()
        {
            var unwatched = new MainViewModel();
            // No ChartChanged handler is attached, so even a known chart is refused.
            Assert.False(unwatched.ChangeChartCommand.CanExecute("Coppock"));

            var viewModel = new MainViewModel();
            viewModel.ChartChanged += (sender, e) => { };
            Assert.False(viewModel.ChangeChartCommand.CanExecute("Nothing"));

            viewModel.ChangeChartCommand.Execute("Coppock");
            // Coppock is now the current chart, so choosing it again is refused.
            Assert.False(viewModel.ChangeChartCommand.CanExecute("Coppock"));
        }
    }
}
