// Stand-in for the Windows Phone platform: Silverlight's Application and base elements. Renders nothing.
using System;
using System.Collections;
using System.Collections.Generic;

namespace System.Windows
{
    public enum Visibility
    {
        Visible,
        Collapsed
    }

    public class UIElement
    {
        public Visibility Visibility { get; set; }
    }

    public class FrameworkElement : UIElement
    {
        // The names of the XAML loaded onto this element, for FindName.
        internal IDictionary<string, object> NameScope;

        public string Name { get; set; }

        public object FindName(string name)
        {
            object found = null;
            NameScope?.TryGetValue(name, out found);
            return found;
        }
    }

    public class ApplicationUnhandledExceptionEventArgs : EventArgs
    {
    }

    public class Application
    {
        public Application()
        {
            Current = this;
        }

        public static Application Current { get; private set; }

        public UIElement RootVisual { get; set; }

        public IList ApplicationLifetimeObjects { get; } = new List<object>();

        public event EventHandler<ApplicationUnhandledExceptionEventArgs> UnhandledException;

        // Builds what the XAML at "/Assembly;component/File.xaml" declares on the component.
        public static void LoadComponent(object component, Uri resourceLocator)
        {
            string path = resourceLocator.OriginalString;
            string file = path.Substring(path.IndexOf(";component/", StringComparison.Ordinal) + ";component/".Length);
            XamlLoader.Load(component, XamlLoader.Read(component.GetType().Assembly, file));
        }
    }
}
