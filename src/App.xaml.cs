/*
 * Sets up the Silverlight application: on startup it shows MainPage as the root visual, and when
 * no debugger is attached it marks unhandled exceptions as handled and reports them to the hosting
 * page as a JavaScript error.
 */
using System;
using System.Windows;
using System.Diagnostics;
using System.Windows.Controls;
using System.Windows.Browser;

namespace TileViewMinimizedPosition
{
    public partial class App : Application
    {
        public App()
        {
            this.Startup += this.Application_Startup;
            this.Exit += this.Application_Exit;
            this.UnhandledException += this.Application_UnhandledException;

            InitializeComponent();
        }

        private void Application_Startup(object sender, StartupEventArgs args)
        {  
            RootVisual = new MainPage();
        }

        private void Application_Exit(object sender, EventArgs args)
        {
        }

        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            if (!Debugger.IsAttached)
            {
                e.Handled = true;
                // Reporting is queued on the dispatcher so it runs after this handler returns;
                // with a debugger attached the exception is left unhandled.
                Deployment.Current.Dispatcher.BeginInvoke(delegate { ReportErrorToDOM(e); });
            }
        }

        private void ReportErrorToDOM(ApplicationUnhandledExceptionEventArgs e)
        {
            try
            {
                string errorMsg = e.ExceptionObject.Message + e.ExceptionObject.StackTrace;
                // Double quotes become single quotes and CRLF becomes a literal backslash-n so the
                // text fits inside the double-quoted JavaScript string built below.
                errorMsg = errorMsg.Replace('"', '\'').Replace("\r\n", @"\n");

                HtmlPage.Window.Eval("throw new Error(\"Unhandled Error in Silverlight Application " + errorMsg + "\");");
            }
            catch (Exception)
            {
            }
        }
    }
}
