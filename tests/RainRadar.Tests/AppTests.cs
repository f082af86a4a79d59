/*
 * Drives the app the way a user would and checks what each page then shows. Start builds a new App
 * and navigates its root frame to the main page. Tap presses an application-bar button or menu
 * item by its text and returns whichever page the frame shows afterwards. Find fetches named XAML
 * elements from that page. Each test fixes LoadOnLoadSetting before it calls Start, because that
 * setting decides whether the main page opens on a stored radar.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Xunit;

namespace RainRadar.Tests
{
    // One class, so that the tests run one after the other: the app's settings last from one start to the next.
    public class AppTests
    {
        /// <summary>
        /// Replaced by each Start. Tap always reads the frame of the most recently started app.
        /// </summary>
        private App app;

        // Starts the app as the phone does.
        private PhoneApplicationPage Start()
        {
            app = new App();
            app.RootFrame.Navigate(new Uri("/MainPage.xaml", UriKind.Relative));
            return (PhoneApplicationPage)app.RootFrame.Content;
        }

        private PhoneApplicationPage Tap(string text)
        {
            var page = (PhoneApplicationPage)app.RootFrame.Content;
            // Single throws when no item, or more than one item, carries that text, so a mistyped
            // or repeated label fails the test instead of doing nothing.
            page.ApplicationBar.Buttons.Concat(page.ApplicationBar.MenuItems).Single(item => item.Text == text).PerformClick();
            // Read again rather than reusing the page above, because a tap can navigate: Settings
            // gives a SettingsPage, and done or cancel gives the main page back.
            return (PhoneApplicationPage)app.RootFrame.Content;
        }

        private static T Find<T>(PhoneApplicationPage page, string name)
        {
            // The cast throws when the named element is of another type than T.
            return (T)page.FindName(name);
        }

        [Fact]
        public void StartShowsMainPageAskingForARadar()
        {
            // Without this, a true value left by an earlier test would make the main page open on
            // the last radar instead of the prompt.
            new AppSettings().LoadOnLoadSetting = false;

            PhoneApplicationPage page = Start();

            Assert.IsType<MainPage>(page);
            Assert.Same(app.RootFrame, app.RootVisual);
            Assert.Equal("Select Radar", Find<TextBlock>(page, "PageTitle").Text);
            Assert.Equal("Choose a radar from the menu.", Find<TextBlock>(page, "txtInfo").Text);
            Assert.Equal(Visibility.Visible, Find<TextBlock>(page, "txtInfo").Visibility);
            Assert.Equal(Visibility.Collapsed, Find<ProgressBar>(page, "ctlProgressBar").Visibility);
            Assert.Equal(new[] { "Refresh", "Settings" }, page.ApplicationBar.Buttons.Select(button => button.Text));
            // With 37 items, indices 0, 4 and 36 check the first item, one in the middle and the
            // last.
            Assert.Equal(37, page.ApplicationBar.MenuItems.Count);
            Assert.Equal("Suisse", page.ApplicationBar.MenuItems[0].Text);
            Assert.Equal("Deutschland (Hamburg)", page.ApplicationBar.MenuItems[4].Text);
            Assert.Equal("China, Thailand", page.ApplicationBar.MenuItems[36].Text);
        }

        [Fact]
        public void ChoosingARadarShowsItsImage()
        {
            new AppSettings().LoadOnLoadSetting = false;
            PhoneApplicationPage page = Start();

            Tap("Deutschland (Hamburg)");

            Assert.Equal("http://niederschlagsradar.mobi/Image/?item=&regio=ham", Find<WebBrowser>(page, "wbMain").Source.OriginalString);
            Assert.Equal("D-Hamburg", Find<TextBlock>(page, "PageTitle").Text);
            // Both are expected collapsed as soon as Tap returns, so the page load has to finish
            // within the tap.
            Assert.Equal(Visibility.Collapsed, Find<TextBlock>(page, "txtInfo").Visibility);
            Assert.Equal(Visibility.Collapsed, Find<ProgressBar>(page, "ctlProgressBar").Visibility);
        }

        [Fact]
        public void RefreshReloadsTheChosenRadarOnly()
        {
            new AppSettings().LoadOnLoadSetting = false;
            PhoneApplicationPage page = Start();
            var browser = Find<WebBrowser>(page, "wbMain");
            int loads = 0;
            browser.LoadCompleted += (sender, e) => loads++;

            // No radar is chosen yet, so Refresh must neither load anything nor set a source.
            Tap("Refresh");
            Assert.Equal(0, loads);
            Assert.Null(browser.Source);

            Tap("Europe");
            Tap("Refresh");
            // One load comes from choosing Europe and one from Refresh, so Refresh reloads the
            // same address instead of being ignored.
            Assert.Equal(2, loads);
            Assert.Equal("http://www.meteox.com/images.aspx?jaar=-3", browser.Source.OriginalString);
            Assert.Equal(Visibility.Collapsed, Find<ProgressBar>(page, "ctlProgressBar").Visibility);
        }

        [Fact]
        public void SettingsShowsTheStoredValue()
        {
            new AppSettings().LoadOnLoadSetting = true;
            Start();

            PhoneApplicationPage settings = Tap("Settings");

            Assert.IsType<SettingsPage>(settings);
            Assert.True(Find<CheckBox>(settings, "chkLoadOnLoad").IsChecked);
        }

        [Fact]
        public void DoneStoresTheCheckBoxAndCancelStoresNothing()
        {
            new AppSettings().LoadOnLoadSetting = false;
            PhoneApplicationPage main = Start();
            Tap("France");

            // Sets the box directly, as a tap on it would. Done must store the value and return to
            // the same main page instance, which still shows France.
            Find<CheckBox>(Tap("Settings"), "chkLoadOnLoad").IsChecked = true;
            Assert.Same(main, Tap("done"));
            Assert.True(new AppSettings().LoadOnLoadSetting);
            Assert.Equal("France", Find<TextBlock>(main, "PageTitle").Text);

            Find<CheckBox>(Tap("Settings"), "chkLoadOnLoad").IsChecked = false;
            // Cancel leaves the stored value true, even though the box was cleared.
            Assert.Same(main, Tap("cancel"));
            Assert.True(new AppSettings().LoadOnLoadSetting);
            Assert.Equal("France", Find<TextBlock>(main, "PageTitle").Text);
        }

        [Fact]
        public void NextStartLoadsTheLastRadarOnlyWhenSetAndStored()
        {
            // One instance is kept across the three starts, so a value set on it must reach the
            // next App.
            var settings = new AppSettings();
            settings.LoadOnLoadSetting = true;
            Start();
            Tap("USA");

            // A second Start builds a new App, so USA can only come from what the previous run
            // stored.
            PhoneApplicationPage page = Start();
            Assert.Equal("USA", Find<TextBlock>(page, "PageTitle").Text);
            Assert.Equal("http://radar.weather.gov/Conus/Loop/NatLoop_Small.gif", Find<WebBrowser>(page, "wbMain").Source.OriginalString);
            Assert.Equal(Visibility.Collapsed, Find<TextBlock>(page, "txtInfo").Visibility);

            settings.LoadOnLoadSetting = false;
            // The address of USA is still stored, but with the setting off the start shows the
            // prompt.
            Assert.Equal("Select Radar", Find<TextBlock>(Start(), "PageTitle").Text);

            settings.LoadOnLoadSetting = true;
            // With the setting on but the stored address empty, the start also shows the prompt.
            settings.LoadOnLoadWebadressSetting = "";
            Assert.Equal("Select Radar", Find<TextBlock>(Start(), "PageTitle").Text);
        }
    }
}
