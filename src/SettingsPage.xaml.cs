/*
 * Lets the user switch whether the main page reopens the last chosen radar when it starts. The
 * checkbox starts from the stored value. Done writes it back through the setting's setter, which
 * saves at once, and both buttons then return to the previous page, so cancel leaves the store
 * unchanged.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using Microsoft.Phone.Info;
using Microsoft.Devices;

namespace RainRadar
{   
    public partial class SettingsPage : PhoneApplicationPage
    {
        AppSettings settings = new AppSettings();

        // Constructor
        public SettingsPage()
        {
            InitializeComponent();

            this.ApplicationBar = new ApplicationBar();
            this.ApplicationBar.IsMenuEnabled = true;
            this.ApplicationBar.IsVisible = true;
            this.ApplicationBar.Opacity = 1.0;

            ApplicationBarIconButton button1 = new ApplicationBarIconButton(new Uri("/images/appbar.check.rest.png", UriKind.Relative));
            button1.Text = "done";
            button1.Click += new EventHandler(doneButton_Click);

            ApplicationBarIconButton button2 = new ApplicationBarIconButton(new Uri("/images/appbar.cancel.rest.png", UriKind.Relative));
            button2.Text = "cancel";
            button2.Click += new EventHandler(cancelButton_Click);

            this.ApplicationBar.Buttons.Add(button1);
            this.ApplicationBar.Buttons.Add(button2);


            // Read when the page is built, so the box shows the stored value, or false when
            // nothing has been stored yet.
            chkLoadOnLoad.IsChecked = settings.LoadOnLoadSetting;

        }

        /// <summary>
        /// IsChecked is a nullable bool, and Convert.ToBoolean turns a null value into false, so an
        /// undetermined box switches the option off.
        /// </summary>
        private void doneButton_Click(object sender, EventArgs e)
        {
            // Save values to AppSettings and then go back to previous page (press Apply)
            settings.LoadOnLoadSetting = Convert.ToBoolean(chkLoadOnLoad.IsChecked);

            NavigationService.GoBack();
        }
        private void cancelButton_Click(object sender, EventArgs e)
        {
            // Nothing is written, so the stored option keeps its previous value.
            NavigationService.GoBack();
        }

    }
}
