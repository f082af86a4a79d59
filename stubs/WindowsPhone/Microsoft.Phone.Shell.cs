// Stand-in for the Windows Phone platform: the application service's lifetime events and the application bar.
using System;
using System.Collections.Generic;

namespace Microsoft.Phone.Shell
{
    public class LaunchingEventArgs : EventArgs
    {
    }

    public class ClosingEventArgs : EventArgs
    {
    }

    public class ActivatedEventArgs : EventArgs
    {
    }

    public class DeactivatedEventArgs : EventArgs
    {
    }

    public class PhoneApplicationService
    {
        /// <summary>
        /// This stub never raises these events, whereas the platform raises them as the app starts,
        /// leaves and closes.
        /// </summary>
        public event EventHandler<LaunchingEventArgs> Launching;

        public event EventHandler<ClosingEventArgs> Closing;

        public event EventHandler<ActivatedEventArgs> Activated;

        public event EventHandler<DeactivatedEventArgs> Deactivated;
    }

    public class ApplicationBar
    {
        /// <summary>
        /// Starts false in this stub, whereas the platform's bar starts visible.
        /// </summary>
        public bool IsVisible { get; set; }

        public bool IsMenuEnabled { get; set; }

        public double Opacity { get; set; }

        public IList<ApplicationBarIconButton> Buttons { get; } = new List<ApplicationBarIconButton>();

        public IList<ApplicationBarMenuItem> MenuItems { get; } = new List<ApplicationBarMenuItem>();
    }

    public class ApplicationBarMenuItem
    {
        public ApplicationBarMenuItem(string text)
        {
            Text = text;
        }

        protected ApplicationBarMenuItem()
        {
        }

        public string Text { get; set; }

        public event EventHandler Click;

        // The stand-in's tap: a host or a test raises Click through it.
        public void PerformClick()
        {
            Click?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ApplicationBarIconButton : ApplicationBarMenuItem
    {
        public ApplicationBarIconButton(Uri iconUri)
        {
            IconUri = iconUri;
        }

        public Uri IconUri { get; set; }
    }
}
