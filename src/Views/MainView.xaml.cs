/*
 * Shows a chart view chosen by the "Chart" startup parameter. The constructor stores the init
 * parameters, and MainView_Loaded passes the value through the view model's command. The view
 * model comes from this control's resources under "mainViewModel". When it raises ChartChanged, a
 * storyboard makes the chosen view visible and fades it in.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using Silverlight.Charting.Charts.Infrastructure;
using Silverlight.Charting.Charts.ViewModels;

namespace Silverlight.Charting.Charts.Views
{
    public partial class MainView : UserControl
    {
        public MainView(IDictionary<string, string> initParams)
        {
            InitializeComponent();

            InitParams = initParams;
        }

        private MainViewModel ViewModel
        {
            get { return this.Resources["mainViewModel"] as MainViewModel; }
        }

        private IDictionary<string, string> InitParams { get; set; }

        private void MainView_Loaded(object sender, RoutedEventArgs e)
        {
            // Only the "Chart" key is acted on, and any other key is ignored.
            foreach (var key in InitParams.Keys)
            {
                var value = InitParams[key];

                switch (key)
                {
                    case "Chart":
                        // CanExecute rejects names that do not parse, a missing ChartChanged
                        // handler and the chart already shown, so Execute runs only for a real
                        // change.
                        if (ViewModel.ChangeChartCommand.CanExecute(value))
                        {
                            ViewModel.ChangeChartCommand.Execute(value);
                        }
                        break;
                }
            }
        }

        private void MainViewModel_ChartChanged(object sender, ChartChangedEventArgs e)
        {
            var viewName = string.Empty;

            // For None no case matches, so viewName stays empty.
            switch (ViewModel.Chart)
            {
                case Infrastructure.Enums.ChartType.Coppock:
                    viewName = coppockView.Name;
                    break;
            }

            var viewVisibilityAnimation = InitialiseObjectAnimationWithKeyFrame();

            // Both animations find the view by name, so it must be named within this control's
            // namescope.
            Storyboard.SetTargetName(viewVisibilityAnimation, viewName);
            Storyboard.SetTargetProperty(viewVisibilityAnimation, new PropertyPath("(UIElement.Visibility)"));

            // Each change adds two more animations to the same storyboard, and none are removed
            // before it begins again.
            showViewStoryboard.Children.Add(viewVisibilityAnimation);

            var chartOpacityAnimation = InitialiseDoubleAnimation();

            Storyboard.SetTargetName(chartOpacityAnimation, viewName);
            Storyboard.SetTargetProperty(chartOpacityAnimation, new PropertyPath("Opacity"));

            showViewStoryboard.Children.Add(chartOpacityAnimation);

            showViewStoryboard.Begin();
        }

        private static ObjectAnimationUsingKeyFrames InitialiseObjectAnimationWithKeyFrame()
        {
            // A key frame at time zero sets Visible as soon as the storyboard starts, so the fade
            // is seen from its first frame.
            var viewVisibilityKeyFrame = new DiscreteObjectKeyFrame()
            {
                KeyTime = KeyTime.FromTimeSpan(TimeSpan.FromSeconds(0)),
                Value = Visibility.Visible
            };

            var viewVisibilityAnimation = new ObjectAnimationUsingKeyFrames();
            viewVisibilityAnimation.KeyFrames.Add(viewVisibilityKeyFrame);

            return viewVisibilityAnimation;
        }

        private static DoubleAnimation InitialiseDoubleAnimation()
        {
            // Opacity rises from 0 to 1 over one second.
            return new DoubleAnimation()
            {
                From = 0,
                To = 1,
                Duration = new Duration(TimeSpan.FromSeconds(1))
            };
        }
    }
}
