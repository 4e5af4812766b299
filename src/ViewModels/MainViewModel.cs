/*
 * Holds the selected chart and exposes a command that switches it and raises ChartChanged with the
 * new value. The can-execute check and the command body both parse the parameter's string form as
 * a ChartType. Both refuse when no ChartChanged handler is attached. The check also refuses to
 * reselect the chart already shown.
 */
using System;
using System.Windows.Input;

using Silverlight.Charting.Charts.Infrastructure;
using ChartType = Silverlight.Charting.Charts.Infrastructure.Enums.ChartType;

namespace Silverlight.Charting.Charts.ViewModels
{
    public class MainViewModel : ViewModelBase
    {
        public event EventHandler<ChartChangedEventArgs> ChartChanged;

        public MainViewModel()
        {
            Chart = ChartType.None;
            ChangeChartCommand = new DelegateCommand(ChangeChart, CanChangeChart);
        }

        public ChartType Chart { get; private set; }

        public ICommand ChangeChartCommand { get; private set; }

        private bool CanChangeChart(object param)
        {
            ChartType chart;

            // A parameter text such as "Coppock" parses here. A null parameter throws from
            // ToString before TryParse runs.
            if (!Enum.TryParse(param.ToString(), out chart))
                return false;

            if (ChartChanged == null)
                return false;

            if (Chart == chart)
                return false;

            return true;
        }

        private void ChangeChart(object param)
        {
            ChartType chart;

            if (!Enum.TryParse(param.ToString(), out chart))
                return;

            if (ChartChanged == null)
                return;

            Chart = chart;
            ChartChanged(this, new ChartChangedEventArgs(chart));
        }
    }
}
