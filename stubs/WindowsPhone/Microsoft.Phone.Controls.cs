// Stand-in for the Windows Phone platform: pages, the frame that navigates between them, and the web browser.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using System.Xml.Linq;
using Microsoft.Phone.Shell;

namespace Microsoft.Phone.Controls
{
    [Flags]
    public enum SupportedPageOrientation
    {
        Portrait = 1,
        Landscape = 2,
        PortraitOrLandscape = 3
    }

    public class PhoneApplicationPage : ContentControl
    {
        public SupportedPageOrientation SupportedOrientations { get; set; }

        public ApplicationBar ApplicationBar { get; set; }

        public NavigationService NavigationService { get; internal set; }
    }

    public class PhoneApplicationFrame : ContentControl
    {
        private readonly Stack<NavigationEventArgs> backStack = new Stack<NavigationEventArgs>();
        private NavigationEventArgs current;

        public event EventHandler<NavigationEventArgs> Navigated;

        public event EventHandler<NavigationFailedEventArgs> NavigationFailed;

        // Makes the page whose XAML is at that address in the app's assembly and shows it.
        public void Navigate(Uri source)
        {
            Assembly assembly = Application.Current.GetType().Assembly;
            XElement xaml = XamlLoader.Read(assembly, source.OriginalString.TrimStart('/'));
            if (xaml == null)
            {
                NavigationFailed?.Invoke(this, new NavigationFailedEventArgs(source));
                return;
            }
            var page = (PhoneApplicationPage)Activator.CreateInstance(assembly.GetType((string)xaml.Attribute(XamlLoader.X + "Class"), true));
            page.NavigationService = new NavigationService(this);
            if (current != null)
            {
                backStack.Push(current);
            }
            // Pages get no OnNavigatedTo or OnNavigatedFrom call in this stub, and Navigated fires
            // before Navigate returns, unlike the platform's asynchronous navigation.
            Show(new NavigationEventArgs(page, source));
        }

        // Shows the previous page again, the same instance.
        public void GoBack()
        {
            Show(backStack.Pop());
        }

        private void Show(NavigationEventArgs e)
        {
            current = e;
            Content = e.Content;
            Navigated?.Invoke(this, e);
        }
    }

    // Fetches nothing: the phone's browser is the renderer.
    public class WebBrowser : FrameworkElement
    {
        private Uri source;

        public event EventHandler<NavigationEventArgs> LoadCompleted;

        public Uri Source
        {
            get
            {
                return source;
            }
            set
            {
                source = value;
                // LoadCompleted fires at once with no content, and nothing is loaded, whereas the
                // platform's browser raises it only after the page finishes loading.
                LoadCompleted?.Invoke(this, new NavigationEventArgs(null, value));
            }
        }

        public void Navigate(Uri uri)
        {
            Source = uri;
        }
    }
}
