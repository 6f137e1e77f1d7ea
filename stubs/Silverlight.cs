// Plain stand-in for the Silverlight plug-in and runtime: it loads the XAML, raises the application's events and runs handlers; nothing is drawn.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    public class Application
    {
        public event EventHandler<StartupEventArgs> Startup;
        public event EventHandler Exit;
        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        public FrameworkElement RootVisual { get; set; }

        // The plug-in's part: it starts the application, closes it and hands it what nothing caught.
        public void Start() => Startup?.Invoke(this, new StartupEventArgs());

        public void Close() => Exit?.Invoke(this, EventArgs.Empty);

        public bool ReportUnhandled(Exception exception)
        {
            var args = new ApplicationUnhandledExceptionEventArgs { ExceptionObject = exception };
            UnhandledException?.Invoke(this, args);
            return args.Handled;
        }

        public static void LoadComponent(object component, Uri resourceLocator)
        {
            // The stub reads the XAML from a manifest resource named by the URI's file name and
            // builds it by reflection. Silverlight loads the component resource with its own XAML
            // parser.
            var xaml = component.GetType().Assembly.GetManifestResourceStream(Path.GetFileName(resourceLocator.OriginalString));
            Build(component, component, XElement.Load(xaml));
        }

        static void Build(object component, object element, XElement xaml)
        {
            foreach (var attribute in xaml.Attributes())
            {
                string name = attribute.Name.LocalName;
                var handler = element.GetType().GetEvent(name);
                var property = element.GetType().GetProperty(name);
                if (name == "Name")
                    ((FrameworkElement)component).names[attribute.Value] = element;
                else if (handler != null)
                    handler.AddEventHandler(element, Delegate.CreateDelegate(handler.EventHandlerType, component, attribute.Value));
                else if (property != null)
                    property.SetValue(element, Convert.ChangeType(attribute.Value, property.PropertyType));
            }
            // Children whose names contain a dot (property elements) are skipped, and only the
            // Telerik namespace and the default controls namespace are mapped. Silverlight's XAML
            // parser handles both.
            foreach (var child in xaml.Elements().Where(e => !e.Name.LocalName.Contains('.')))
            {
                string ns = child.Name.NamespaceName == "http://schemas.telerik.com/2008/xaml/presentation" ? "Telerik.Windows.Controls." : "System.Windows.Controls.";
                var created = Activator.CreateInstance(typeof(Application).Assembly.GetType(ns + child.Name.LocalName));
                if (element is Grid grid)
                    grid.Children.Add(created);
                else
                    ((FrameworkElement)element).Content = created;
                Build(component, created, child);
            }
        }
    }

    public class StartupEventArgs : EventArgs { }

    public class RoutedEventArgs : EventArgs { }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
        public Exception ExceptionObject { get; set; }
        public bool Handled { get; set; }
    }

    public class Deployment
    {
        public static Deployment Current { get; } = new Deployment();
        public Dispatcher Dispatcher { get; } = new Dispatcher();
    }

    public class Dispatcher
    {
        /// <summary>
        /// The stub runs the action at once on the caller's thread. Silverlight's dispatcher queues
        /// it to run later on the UI thread.
        /// </summary>
        public void BeginInvoke(Action action) => action();
    }

    public class FrameworkElement
    {
        internal Dictionary<string, object> names = new Dictionary<string, object>();

        public object Content { get; set; }

        public object FindName(string name) => names.GetValueOrDefault(name);
    }
}

namespace System.Windows.Controls
{
    public class UserControl : FrameworkElement { }

    public class Grid : FrameworkElement
    {
        public List<object> Children { get; } = new List<object>();
    }

    public class Button : FrameworkElement
    {
        public event EventHandler<RoutedEventArgs> Click;

        // The plug-in's part: the user clicks the button.
        public void PerformClick() => Click?.Invoke(this, new RoutedEventArgs());
    }
}

namespace System.Windows.Browser
{
    public static class HtmlPage
    {
        public static HtmlWindow Window { get; } = new HtmlWindow();
    }

    public class HtmlWindow
    {
        // The web page: the script is written out as the browser's console would show it.
        public object Eval(string code)
        {
            // The stub writes the script to the console and returns null. Silverlight has the
            // browser run it as JavaScript and returns its result.
            Console.WriteLine(code);
            return null;
        }
    }
}
