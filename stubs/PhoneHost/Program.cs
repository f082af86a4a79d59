// Stand-in for the phone's shell, and no more: starts the app at the page that its manifest names,
// shows the current page as text and passes on the user's taps, one line of standard input each.
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace PhoneHost
{
    internal static class Program
    {
        private static void Main()
        {
            var app = new RainRadar.App();
            XDocument manifest = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Properties", "WMAppManifest.xml"));
            string startPage = (string)manifest.Descendants("DefaultTask").First().Attribute("NavigationPage");
            app.RootFrame.Navigate(new Uri("/" + startPage, UriKind.Relative));
            Show();

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                PhoneApplicationPage page = CurrentPage();
                ApplicationBarMenuItem item = page.ApplicationBar.Buttons.Concat(page.ApplicationBar.MenuItems).FirstOrDefault(i => i.Text == line);
                if (item != null)
                {
                    item.PerformClick();
                }
                else if (page.FindName(line) is CheckBox checkBox)
                {
                    // A tap here sets the box to true unless it is already true, so a null state
                    // also becomes true. Silverlight's CheckBox, when tapped from null, goes to
                    // false instead.
                    checkBox.IsChecked = checkBox.IsChecked != true;
                }
                else
                {
                    Console.WriteLine("'" + line + "': nothing on the page has that name");
                    continue;
                }
                Show();
            }
        }

        private static PhoneApplicationPage CurrentPage()
        {
            return (PhoneApplicationPage)((ContentControl)Application.Current.RootVisual).Content;
        }

        private static void Show()
        {
            PhoneApplicationPage page = CurrentPage();
            Console.WriteLine("----------------");
            Write(page.Content);
            Console.WriteLine("[buttons] " + string.Join(" | ", page.ApplicationBar.Buttons.Select(b => b.Text)));
            Console.WriteLine("[menu] " + string.Join(" | ", page.ApplicationBar.MenuItems.Select(m => m.Text)));
        }

        private static void Write(object element)
        {
            if (element is UIElement shown && shown.Visibility == Visibility.Collapsed)
            {
                return;
            }
            switch (element)
            {
                case Panel panel:
                    foreach (UIElement child in panel.Children)
                    {
                        Write(child);
                    }
                    break;
                case TextBlock textBlock:
                    Console.WriteLine(textBlock.Text);
                    break;
                case CheckBox checkBox:
                    Console.WriteLine((checkBox.IsChecked == true ? "[x] " : "[ ] ") + checkBox.Content + " (" + checkBox.Name + ")");
                    break;
                case WebBrowser browser:
                    Console.WriteLine("[browser] " + browser.Source?.OriginalString);
                    break;
                case ProgressBar:
                    Console.WriteLine("[loading...]");
                    break;
            }
        }
    }
}
