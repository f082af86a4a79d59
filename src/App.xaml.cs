using System.Windows;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;

namespace RainRadar
{
    // Achtung: Wenn Sie den Namen dieser Klasse ändern, müssen Sie auch die Zuordnung der Klasse
    // "Application" im Stammanwendungselement (App.xaml) aktualisieren.
    public partial class App : Application
    {
        /// <summary>
        /// Bietet einen einfachen Zugriff auf den Stammrahmen der Telefonanwendung.
        /// </summary>
        /// <returns>Der Stammrahmen der Telefonanwendung.</returns>
        public PhoneApplicationFrame RootFrame { get; private set; }

        /// <summary>
        /// Konstruktor für das Anwendungsobjekt.
        /// </summary>
        public App()
        {
            // Globalen Handler für nicht behandelte Ausnahmen einrichten.
            UnhandledException += Application_UnhandledException;

            // Standard-XAML-Initialisierung
            InitializeComponent();

            // Telefonspezifische Initialisierung
            InitializePhoneApplication();
        }

        /// <summary>
        /// No state is restored here. MainPage reads its start-up radar from AppSettings in its own
        /// constructor.
        /// </summary>
        private void Application_Launching(object sender, LaunchingEventArgs e)
        {
        }

        /// <summary>
        /// Nothing is restored on reactivation either. The pages read persisted values straight
        /// from AppSettings.
        /// </summary>
        private void Application_Activated(object sender, ActivatedEventArgs e)
        {
        }

        // Code ausführen, wenn die Anwendung deaktiviert wird (in den Hintergrund gesendet wird)
        private void Application_Deactivated(object sender, DeactivatedEventArgs e)
        {
            // Der Zustand der Anwendung von PhoneApplicationService wird nicht automatisch gespeichert.
            // Der Status der Anwendung muss zum Zeitpunkt der Deaktivierung manuell gespeichert werden.
        }

        // Code ausführen, wenn die Anwendung geschlossen wird (z. B. wenn der Benutzer auf "Zurück" klickt)
        private void Application_Closing(object sender, ClosingEventArgs e)
        {
            // Der Zustand der Anwendung von PhoneApplicationService wird nicht automatisch gespeichert.
            // Der Status der Anwendung muss zum Zeitpunkt der Deaktivierung manuell gespeichert werden.
        }

        // Code ausführen, wenn ein Navigationsfehler auftritt.
        private void RootFrame_NavigationFailed(object sender, System.Windows.Navigation.NavigationFailedEventArgs e)
        {
            // The debugger breaks only when one is attached. Otherwise the failed navigation gets
            // no further handling here.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                // Ein Navigationsfehler ist aufgetreten. Debugger-Interruptausnahme einrichten.
                System.Diagnostics.Debugger.Break();
            }
        }

        // Code ausführen auf nicht behandelte Ausnahmen
        private void Application_UnhandledException(object sender, ApplicationUnhandledExceptionEventArgs e)
        {
            // e.Handled is never set. After the optional break, the exception continues to the
            // platform's default handling.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                // Eine nicht behandelte Ausnahme ist aufgetreten. Debugger-Interruptausnahme einrichten.
                System.Diagnostics.Debugger.Break();
            }
        }

        #region Initialisierung der Phoneanwendung

        // Bool, um mehrfache Initialisierungen zu vermeiden.
        private bool phoneApplicationInitialized = false;

        // Keinen zusätzlichen Code vor der Methode InitializeComponent hinzufügen
        private void InitializePhoneApplication()
        {
            // This guard keeps a second call from creating another frame and subscribing the
            // handlers twice.
            if (phoneApplicationInitialized)
                return;

            // Stammrahmen erstellen, er jedoch noch nicht RootVisual zuordnen; damit kann der Begrüßungsbildschirm
            // weiterhin angezeigt werden, bis die Anwendung vollständig vorbereitet ist.
            RootFrame = new PhoneApplicationFrame();
            // RootVisual is assigned only after the first navigation completes, so the splash
            // screen stays up until the start page has loaded. The handler then removes itself, so
            // later navigations never reassign RootVisual.
            RootFrame.Navigated += CompleteInitializePhoneApplication;

            // Behandeln von Navigationsfehlern
            RootFrame.NavigationFailed += RootFrame_NavigationFailed;

            // Sicherstellen, dass keine weitere Initialisierung erfolgt.
            phoneApplicationInitialized = true;
        }

        // Keinen zusätzlichen Code vor der Methode CompleteInitializePhoneApplication hinzufügen
        private void CompleteInitializePhoneApplication(object sender, NavigationEventArgs e)
        {
            // Stammobjekt festlegen, damit Anwendung gerendert werden kann.
            if (RootVisual != RootFrame)
                RootVisual = RootFrame;

            // Den Navigationshandler entfernen, da er nicht mehr benötigt wird
            RootFrame.Navigated -= CompleteInitializePhoneApplication;
        }

        #endregion
    }
}
