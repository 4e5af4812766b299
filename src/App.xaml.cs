using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using System.Windows.Browser;
using System.Diagnostics;

using Silverlight.Charting.Charts.Views;

namespace Silverlight.Charting.Charts
{
    public partial class App : Application
    {
        public App()
        {
            this.Startup += this.Application_Startup;
            this.Exit += Application_Exit;
            this.UnhandledException += Application_UnhandledException;

            InitializeComponent();
        }

        private static void Application_Exit(object sender, EventArgs e)
        {
        }

        private static void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // If the app is running outside of the debugger then report the exception using
            // the browser's exception mechanism. On IE this will display it a yellow alert 
            // icon in the status bar and Firefox will display a script error.
            if (!Debugger.IsAttached)
            {
                e.Handled = true;
                // The report is deferred to the dispatcher so it runs after this handler returns
                // rather than inside the exception event.
                Deployment.Current.Dispatcher.BeginInvoke(() => ReportErrorToDom(e));
            }
        }

        private static void ReportErrorToDom(ApplicationUnhandledExceptionEventArgs e)
        {
            string errorMessage = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
            // Double quotes and CRLF pairs are escaped because the message is placed inside a
            // double-quoted JavaScript string passed to Eval.
            errorMessage = errorMessage.Replace('"', '\'').Replace("\r\n", @"\n");

            HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight " +
                "Application " + errorMessage + "\");");
        }

        private void Application_Startup(object sender, StartupEventArgs e)
        {
            // The host page's init parameters are handed to the view, which reads the "Chart" key
            // once loaded.
            this.RootVisual = new MainView(e.InitParams);
        }
    }
}
