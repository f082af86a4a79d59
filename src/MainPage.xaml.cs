/*
 * Shows one weather radar image at a time in a browser control and lets the user choose which one
 * from the application bar menu. The constructor builds the bar, then either reopens the radar
 * remembered in settings or asks for a selection. Every menu handler passes a fixed absolute
 * address and a title to surfTo. surfTo shows the progress bar, records the address in
 * msSelectedRadar for the refresh button, starts loading it and, while the load-on-start option is
 * on, stores address and title as the radar to open next time. The load-completed handler hides
 * the progress bar again, and the settings button opens the page where that option is switched.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Navigation;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Shell;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using Microsoft.Phone.Info;
using Microsoft.Devices;

namespace RainRadar
{
    public partial class MainPage : PhoneApplicationPage
    {
        // Lokale Variablen der Klasse
        AppSettings settings = new AppSettings();
        /// <summary>
        /// Absolute address of the radar now shown. An empty value means nothing has been chosen,
        /// and the refresh button then does nothing. Only surfTo and the constructor assign it.
        /// </summary>
        private string msSelectedRadar = "";

        // Konstrukteur
        public MainPage()
        {
            // This must run before anything else here, because it creates the named controls
            // (ctlProgressBar, PageTitle, wbMain, txtInfo) that the rest of the constructor and
            // surfTo use.
            InitializeComponent();

            // Both orientations are allowed, so the page turns with the phone instead of staying
            // fixed in portrait.
            SupportedOrientations = SupportedPageOrientation.Portrait | SupportedPageOrientation.Landscape;

            // The bar starts hidden. surfTo and the refresh button show it, and the load-completed
            // handler hides it, so it is visible only while a radar is loading.
            ctlProgressBar.Visibility = System.Windows.Visibility.Collapsed;

            // Create the application bar
            //      ApplicationBar requires:  using Microsoft.Phone.Shell;
            this.ApplicationBar = new ApplicationBar();
            // The menu has to be enabled, or the region items added below could not be opened and
            // no radar could be picked.
            this.ApplicationBar.IsVisible = true;
            this.ApplicationBar.IsMenuEnabled = true;

            // Create a button and set its properties. The IconUri
            // property uses an absolute path, and points to an image
            // included in the project. For more information, 
            // see How to: Add Application Bar Buttons.
            ApplicationBarIconButton AppBarButtonRefresh = new ApplicationBarIconButton(new Uri(@"/images/appbar.refresh.rest.png", UriKind.Relative));
            // The icon paths are relative package paths. The text becomes the label shown under
            // the button when the bar is expanded.
            AppBarButtonRefresh.Text = "Refresh";
            // Refresh reloads whatever address msSelectedRadar holds and ignores the click while
            // nothing is selected.
            AppBarButtonRefresh.Click += new EventHandler(btnAppBarRefresh_Click);

            ApplicationBarIconButton AppBarButtonSettings = new ApplicationBarIconButton(new Uri(@"/images/appbar.feature.settings.rest.png", UriKind.Relative));
            AppBarButtonSettings.Text = "Settings";
            // Settings opens the page where the load-on-start option is switched on or off.
            AppBarButtonSettings.Click += new EventHandler(btnAppBarSettings_Click);

            // Buttons appear in the order they are added, so refresh comes first and settings
            // second.
            this.ApplicationBar.Buttons.Add(AppBarButtonRefresh);
            this.ApplicationBar.Buttons.Add(AppBarButtonSettings);

            // Create Menu items and add them to the AppBar menu
            ApplicationBarMenuItem AppBarMenuItemSuisse = new ApplicationBarMenuItem("Suisse");
            // Each menu item gets its own handler, which only calls surfTo with a fixed address
            // and title. To add a region, create an item here, add it to MenuItems below and write
            // a matching handler.
            AppBarMenuItemSuisse.Click += new System.EventHandler(mnuAppBarSuisse_Click);

            ApplicationBarMenuItem AppBarMenuItemSuisseRegion = new ApplicationBarMenuItem("Suisse (Region)");
            AppBarMenuItemSuisseRegion.Click += new System.EventHandler(mnuAppBarSuisseRegion_Click);

            ApplicationBarMenuItem AppBarMenuItemDeutschland = new ApplicationBarMenuItem("Deutschland");
            AppBarMenuItemDeutschland.Click += new System.EventHandler(mnuAppBarDeutschland_Click);

            ApplicationBarMenuItem AppBarMenuItemDeutschlandEmd = new ApplicationBarMenuItem("Deutschland (Emden)");
            // The Deutschland city items share one address pattern that differs only in the regio
            // value. Their handlers pass a shorter title with a D- prefix instead of the menu
            // text.
            AppBarMenuItemDeutschlandEmd.Click += new System.EventHandler(mnuAppBarDeutschlandEmd_Click);

            ApplicationBarMenuItem AppBarMenuItemDeutschlandHam = new ApplicationBarMenuItem("Deutschland (Hamburg)");
            AppBarMenuItemDeutschlandHam.Click += new System.EventHandler(mnuAppBarDeutschlandHam_Click);

            ApplicationBarMenuItem AppBarMenuItemDeutschlandRos = new ApplicationBarMenuItem("Deutschland (Rostock)");
            AppBarMenuItemDeutschlandRos.Click += new System.EventHandler(mnuAppBarDeutschlandRos_Click);

            ApplicationBarMenuItem AppBarMenuItemDeutschlandNbr = new ApplicationBarMenuItem("Deutschland (Neubrandenburg)");
            AppBarMenuItemDeutschlandNbr.Click += new System.EventHandler(mnuAppBarDeutschlandNbr_Click);
            
            ApplicationBarMenuItem AppBarMenuItemDeutschlandOsn = new ApplicationBarMenuItem("Deutschland (Osnabrück)");
            AppBarMenuItemDeutschlandOsn.Click += new System.EventHandler(mnuAppBarDeutschlandOsn_Click);

            ApplicationBarMenuItem AppBarMenuItemDeutschlandHan = new ApplicationBarMenuItem("Deutschland (Hannover)");
            AppBarMenuItemDeutschlandHan.Click += new System.EventHandler(mnuAppBarDeutschlandHan_Click);

            ApplicationBarMenuItem AppBarMenuItemDeutschlandMgd = new ApplicationBarMenuItem("Deutschland (Magdeburg)");
            AppBarMenuItemDeutschlandMgd.Click += new System.EventHandler(mnuAppBarDeutschlandMgd_Click);

            ApplicationBarMenuItem AppBarMenuItemDeutschlandBln = new ApplicationBarMenuItem("Deutschland (Berlin)");
            AppBarMenuItemDeutschlandBln.Click += new System.EventHandler(mnuAppBarDeutschlandBln_Click);

            ApplicationBarMenuItem AppBarMenuItemDeutschlandEss = new ApplicationBarMenuItem("Deutschland (Essen)");
            AppBarMenuItemDeutschlandEss.Click += new System.EventHandler(mnuAppBarDeutschlandEss_Click);

            ApplicationBarMenuItem AppBarMenuItemDeutschlandKsl = new ApplicationBarMenuItem("Deutschland (Kassel)");
            AppBarMenuItemDeutschlandKsl.Click += new System.EventHandler(mnuAppBarDeutschlandKsl_Click);
            
            ApplicationBarMenuItem AppBarMenuItemDeutschlandErf = new ApplicationBarMenuItem("Deutschland (Erfurt)");
            AppBarMenuItemDeutschlandErf.Click += new System.EventHandler(mnuAppBarDeutschlandErf_Click);

            ApplicationBarMenuItem AppBarMenuItemDeutschlandDrs = new ApplicationBarMenuItem("Deutschland (Dresden)");
            AppBarMenuItemDeutschlandDrs.Click += new System.EventHandler(mnuAppBarDeutschlandDrs_Click);

            ApplicationBarMenuItem AppBarMenuItemDeutschlandSbr = new ApplicationBarMenuItem("Deutschland (Saarbrücken)");
            AppBarMenuItemDeutschlandSbr.Click += new System.EventHandler(mnuAppBarDeutschlandSbr_Click);

            ApplicationBarMenuItem AppBarMenuItemDeutschlandHdb = new ApplicationBarMenuItem("Deutschland (Frankfurt)");
            // This item is labelled Frankfurt while its variable and handler use the Hdb suffix.
            // The handler sends regio=hdb and shows the title D-Frankfurt.
            AppBarMenuItemDeutschlandHdb.Click += new System.EventHandler(mnuAppBarDeutschlandHdb_Click);

            ApplicationBarMenuItem AppBarMenuItemDeutschlandNrb = new ApplicationBarMenuItem("Deutschland (Nürnberg)");
            AppBarMenuItemDeutschlandNrb.Click += new System.EventHandler(mnuAppBarDeutschlandNrb_Click);

            ApplicationBarMenuItem AppBarMenuItemDeutschlandFrt = new ApplicationBarMenuItem("Deutschland (Furth im Wald)");
            AppBarMenuItemDeutschlandFrt.Click += new System.EventHandler(mnuAppBarDeutschlandFrt_Click);

            ApplicationBarMenuItem AppBarMenuItemDeutschlandFre = new ApplicationBarMenuItem("Deutschland (Freiburg)");
            AppBarMenuItemDeutschlandFre.Click += new System.EventHandler(mnuAppBarDeutschlandFre_Click);
            
            ApplicationBarMenuItem AppBarMenuItemDeutschlandStg = new ApplicationBarMenuItem("Deutschland (Stuttgart)");
            AppBarMenuItemDeutschlandStg.Click += new System.EventHandler(mnuAppBarDeutschlandStg_Click);
            
            ApplicationBarMenuItem AppBarMenuItemDeutschlandMun = new ApplicationBarMenuItem("Deutschland (München)");
            AppBarMenuItemDeutschlandMun.Click += new System.EventHandler(mnuAppBarDeutschlandMun_Click);

            ApplicationBarMenuItem AppBarMenuItemDeutschlandReg = new ApplicationBarMenuItem("Deutschland (Regensburg)");
            AppBarMenuItemDeutschlandReg.Click += new System.EventHandler(mnuAppBarDeutschlandReg_Click);

            // From here on the menu text and the title passed by each handler are the same string.
            ApplicationBarMenuItem AppBarMenuItemBeNeLux = new ApplicationBarMenuItem("BeNeLux");
            AppBarMenuItemBeNeLux.Click += new System.EventHandler(mnuAppBarBeNeLux_Click);

            ApplicationBarMenuItem AppBarMenuItemBelgium = new ApplicationBarMenuItem("Belgium");
            AppBarMenuItemBelgium.Click += new System.EventHandler(mnuAppBarBelgium_Click);

            ApplicationBarMenuItem AppBarMenuItemDenmark = new ApplicationBarMenuItem("Denmark");
            AppBarMenuItemDenmark.Click += new System.EventHandler(mnuAppBarDenmark_Click);

            ApplicationBarMenuItem AppBarMenuItemItaliaPiemonte = new ApplicationBarMenuItem("Italia (Piemonte)");
            AppBarMenuItemItaliaPiemonte.Click += new System.EventHandler(mnuAppBarItaliaPiemonte_Click);
            
            ApplicationBarMenuItem AppBarMenuItemItaliaTrentino = new ApplicationBarMenuItem("Italia (Trentino)");
            AppBarMenuItemItaliaTrentino.Click += new System.EventHandler(mnuAppBarItaliaTrentino_Click);
            
            ApplicationBarMenuItem AppBarMenuItemOesterreichSued = new ApplicationBarMenuItem("Österreich (Süd)");
            AppBarMenuItemOesterreichSued.Click += new System.EventHandler(mnuAppBarOesterreichSued_Click);

            ApplicationBarMenuItem AppBarMenuItemFrance = new ApplicationBarMenuItem("France");
            AppBarMenuItemFrance.Click += new System.EventHandler(mnuAppBarFrance_Click);

            ApplicationBarMenuItem AppBarMenuItemCroatia = new ApplicationBarMenuItem("Croatia");
            AppBarMenuItemCroatia.Click += new System.EventHandler(mnuAppBarCroatia_Click);
            
            ApplicationBarMenuItem AppBarMenuItemEurope = new ApplicationBarMenuItem("Europe");
            AppBarMenuItemEurope.Click += new System.EventHandler(mnuAppBarEurope_Click);
            
            ApplicationBarMenuItem AppBarMenuItemUSA = new ApplicationBarMenuItem("USA");
            AppBarMenuItemUSA.Click += new System.EventHandler(mnuAppBarUSA_Click);
            
            ApplicationBarMenuItem AppBarMenuItemJapanNorth = new ApplicationBarMenuItem("Japan North");
            AppBarMenuItemJapanNorth.Click += new System.EventHandler(mnuAppBarJapanNorth_Click);

            ApplicationBarMenuItem AppBarMenuItemJapanCenter = new ApplicationBarMenuItem("Japan Center");
            AppBarMenuItemJapanCenter.Click += new System.EventHandler(mnuAppBarJapanCenter_Click);
            
            ApplicationBarMenuItem AppBarMenuItemJapanSouth = new ApplicationBarMenuItem("Japan South");
            AppBarMenuItemJapanSouth.Click += new System.EventHandler(mnuAppBarJapanSouth_Click);

            ApplicationBarMenuItem AppBarMenuItemChinaThai = new ApplicationBarMenuItem("China, Thailand");
            AppBarMenuItemChinaThai.Click += new System.EventHandler(mnuAppBarChinaThai_Click);
                        
            // The menu shows items in the order of these Add calls, not the order they were
            // created. Both orders match now (37 items), so keep them in step when inserting a
            // region.
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemSuisse);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemSuisseRegion);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemDeutschland);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemDeutschlandEmd);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemDeutschlandHam);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemDeutschlandRos);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemDeutschlandNbr);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemDeutschlandOsn);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemDeutschlandHan);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemDeutschlandMgd);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemDeutschlandBln);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemDeutschlandEss);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemDeutschlandKsl);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemDeutschlandErf);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemDeutschlandDrs);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemDeutschlandSbr);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemDeutschlandHdb);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemDeutschlandNrb);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemDeutschlandFrt);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemDeutschlandFre);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemDeutschlandStg);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemDeutschlandMun);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemDeutschlandReg);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemBeNeLux);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemBelgium);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemDenmark);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemItaliaPiemonte);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemItaliaTrentino);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemOesterreichSued);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemFrance);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemCroatia);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemEurope);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemUSA);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemJapanNorth);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemJapanCenter);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemJapanSouth);
            this.ApplicationBar.MenuItems.Add(AppBarMenuItemChinaThai);

            // Load Radar defined in app Settings (if any defined) or set Title
            if (settings.LoadOnLoadSetting == true)
            {
                // Load a selected web site
                msSelectedRadar = settings.LoadOnLoadWebadressSetting;
                // When the option is on but no address was stored yet, the getter returns its
                // default, which this check treats as no selection. The page then asks for a radar
                // instead of building a Uri from that value.
                if (msSelectedRadar != "")
                {
                    // Because the option is on, surfTo writes the address and name back to
                    // settings here. They are the values just read, so the remembered radar does
                    // not change.
                    surfTo(msSelectedRadar, settings.LoadOnLoadWebnameSetting);
                }
                else
                {
                    // The option is on but nothing has been remembered yet, so the page waits for
                    // a menu choice.
                    PageTitle.Text = "Select Radar";
                }
            }
            else
            {
                // With the option off, any address still in the store is ignored, and the page
                // starts with no selection.
                msSelectedRadar = "";
                PageTitle.Text = "Select Radar";
            }
        }

        /// <summary>
        /// Ends the busy state started by surfTo or the refresh button by hiding the progress bar
        /// once the browser finishes a load.
        /// </summary>
        private void wbMain_LoadCompleted(object sender, NavigationEventArgs e)
        {
            ctlProgressBar.Visibility = System.Windows.Visibility.Collapsed;
        }

        private void btnAppBarRefresh_Click(object sender, EventArgs e)
        {
            // With no selection there is nothing to reload, so the click is dropped and the
            // progress bar stays hidden.
            if (msSelectedRadar != "")
            {
                // The bar is shown before navigation starts, so it covers the whole reload until
                // the load-completed handler hides it.
                ctlProgressBar.Visibility = System.Windows.Visibility.Visible;

                // Navigates again to the stored address rather than setting Source. The value
                // always comes from surfTo or the stored setting, so it is an absolute address the
                // Uri constructor accepts.
                wbMain.Navigate(new Uri(msSelectedRadar, UriKind.Absolute));
            }
        }

        /// <summary>
        /// Opens the settings page through this page's navigation service. Its done and cancel
        /// buttons both go back, returning here.
        /// </summary>
        private void btnAppBarSettings_Click(object sender, EventArgs e)
        {
            // The uri to navigate to
            Uri uri = new Uri("/SettingsPage.xaml", UriKind.Relative);

            // Navigate to the new page
            NavigationService.Navigate(uri);
        }

        /// <summary>
        /// Central routine behind every menu item and the startup load. It shows the progress bar,
        /// makes asSite the current selection, puts asSiteName in the title, hides txtInfo, starts
        /// the browser load and, if the option is on, remembers the choice. Both arguments must be
        /// non-empty for a sensible result: asSite goes into an absolute Uri, and asSiteName
        /// becomes the page title.
        /// </summary>
        private void surfTo(String asSite, String asSiteName)
        {
            // Shown before the load starts, so it stays visible for the whole download.
            ctlProgressBar.Visibility = System.Windows.Visibility.Visible;

            // Recorded before loading, so the refresh button targets this radar even while the
            // first load is still running.
            msSelectedRadar = asSite;
            PageTitle.Text = asSiteName;
            // Once a radar is shown, txtInfo is collapsed and stays that way. No code in this page
            // makes it visible again.
            txtInfo.Visibility = System.Windows.Visibility.Collapsed;
            // Assigning Source starts the load. asSite must be an absolute address, or the Uri
            // constructor throws UriFormatException and the browser is left unchanged.
            wbMain.Source = new Uri(asSite, UriKind.Absolute);

            // LoadOnLoadSetting reads the isolated store on every call, so a change made on the
            // settings page applies from the next selection on. Switching the option on does not
            // store the radar already shown; only a choice made while it is on is remembered.
            if (settings.LoadOnLoadSetting == true)
            {
                // Each setter calls Save right away, so both values are written to the store by
                // the time surfTo returns. Address and name are written separately but always
                // together here.
                settings.LoadOnLoadWebadressSetting = asSite;
                settings.LoadOnLoadWebnameSetting = asSiteName;
            }
        }

        private void mnuAppBarSuisse_Click(object sender, EventArgs e)
        {
            // Every handler does the same: it picks an address and a title. Loading, the progress
            // display and remembering the choice all happen in surfTo.
            surfTo("http://www.nzz.ch/images/radar_animiert_1.169.1282335878.gif", "Suisse");
        }

        private void mnuAppBarSuisseRegion_Click(object sender, EventArgs e)
        {
            surfTo("http://www.swissworld.org/fileadmin/user_upload/swissweather/radar-anim.gif", "Suisse (Region)");
        }

        private void mnuAppBarDeutschland_Click(object sender, EventArgs e)
        {
            // The whole-country item uses its own address, separate from the regio pattern of the
            // city items below.
            surfTo("http://www.niederschlagsradar.de/image.ashx", "Deutschland");
        }

        private void mnuAppBarDeutschlandEmd_Click(object sender, EventArgs e)
        {
            // The regio value is the only part that changes between the city items. The title
            // passed is a short D- form rather than the menu text.
            surfTo("http://niederschlagsradar.mobi/Image/?item=&regio=emd", "D-Emden");
        }

        private void mnuAppBarDeutschlandHam_Click(object sender, EventArgs e)
        {
            surfTo("http://niederschlagsradar.mobi/Image/?item=&regio=ham", "D-Hamburg");
        }

        private void mnuAppBarDeutschlandRos_Click(object sender, EventArgs e)
        {
            surfTo("http://niederschlagsradar.mobi/Image/?item=&regio=ros", "D-Rostock");
        }

        private void mnuAppBarDeutschlandNbr_Click(object sender, EventArgs e)
        {
            surfTo("http://niederschlagsradar.mobi/Image/?item=&regio=nbr", "D-Neubrandenburg");
        }

        private void mnuAppBarDeutschlandOsn_Click(object sender, EventArgs e)
        {
            surfTo("http://niederschlagsradar.mobi/Image/?item=&regio=osn", "D-Osnabrück");
        }

        private void mnuAppBarDeutschlandHan_Click(object sender, EventArgs e)
        {
            surfTo("http://niederschlagsradar.mobi/Image/?item=&regio=han", "D-Hannover");
        }

        private void mnuAppBarDeutschlandMgd_Click(object sender, EventArgs e)
        {
            surfTo("http://niederschlagsradar.mobi/Image/?item=&regio=mgd", "D-Magdeburg");
        }

        private void mnuAppBarDeutschlandBln_Click(object sender, EventArgs e)
        {
            surfTo("http://niederschlagsradar.mobi/Image/?item=&regio=bln", "D-Berlin");
        }

        private void mnuAppBarDeutschlandEss_Click(object sender, EventArgs e)
        {
            surfTo("http://niederschlagsradar.mobi/Image/?item=&regio=ess", "D-Essen");
        }

        private void mnuAppBarDeutschlandKsl_Click(object sender, EventArgs e)
        {
            surfTo("http://niederschlagsradar.mobi/Image/?item=&regio=ksl", "D-Kassel");
        }

        private void mnuAppBarDeutschlandErf_Click(object sender, EventArgs e)
        {
            surfTo("http://niederschlagsradar.mobi/Image/?item=&regio=erf", "D-Erfurt");
        }

        private void mnuAppBarDeutschlandDrs_Click(object sender, EventArgs e)
        {
            surfTo("http://niederschlagsradar.mobi/Image/?item=&regio=drs", "D-Dresden");
        }

        private void mnuAppBarDeutschlandSbr_Click(object sender, EventArgs e)
        {
            surfTo("http://niederschlagsradar.mobi/Image/?item=&regio=sbr", "D-Saarbrücken");
        }

        private void mnuAppBarDeutschlandHdb_Click(object sender, EventArgs e)
        {
            // The regio value here is hdb, though the menu text and title say Frankfurt.
            surfTo("http://niederschlagsradar.mobi/Image/?item=&regio=hdb", "D-Frankfurt");
        }

        private void mnuAppBarDeutschlandNrb_Click(object sender, EventArgs e)
        {
            surfTo("http://niederschlagsradar.mobi/Image/?item=&regio=nrb", "D-Nürnberg");
        }

        private void mnuAppBarDeutschlandFrt_Click(object sender, EventArgs e)
        {
            // The title keeps the spaces of the place name, and PageTitle shows it exactly as
            // given.
            surfTo("http://niederschlagsradar.mobi/Image/?item=&regio=frt", "D-Furth im Wald");
        }

        private void mnuAppBarDeutschlandFre_Click(object sender, EventArgs e)
        {
            surfTo("http://niederschlagsradar.mobi/Image/?item=&regio=fre", "D-Freiburg");
        }

        private void mnuAppBarDeutschlandStg_Click(object sender, EventArgs e)
        {
            surfTo("http://niederschlagsradar.mobi/Image/?item=&regio=stg", "D-Stuttgart");
        }

        private void mnuAppBarDeutschlandMun_Click(object sender, EventArgs e)
        {
            surfTo("http://niederschlagsradar.mobi/Image/?item=&regio=mun", "D-München");
        }

        private void mnuAppBarDeutschlandReg_Click(object sender, EventArgs e)
        {
            surfTo("http://niederschlagsradar.mobi/Image/?item=&regio=reg", "D-Regensburg");
        }

        private void mnuAppBarBeNeLux_Click(object sender, EventArgs e)
        {
            // The query string is part of the fixed address and is sent unchanged on the first
            // load and on every refresh.
            surfTo("http://www9.buienradar.nl/images.aspx?jaar=-3&bliksem=0&voor=&soort=loop1uur1x1&tijdid=20098251332", "BeNeLux");
        }

        private void mnuAppBarBelgium_Click(object sender, EventArgs e)
        {
            // Same kind of fixed query string as BeNeLux, with its own values; nothing in the code
            // changes them.
            surfTo("http://www.buienradar.be/images.aspx?jaar=-3&bliksem=0&voor=&soort=loop1uur1x1&tijdid=2011942320", "Belgium");
        }

        private void mnuAppBarDenmark_Click(object sender, EventArgs e)
        {
            surfTo("http://www.dmi.dk/dmi/radaranim2.gif", "Denmark");
        }

        private void mnuAppBarItaliaPiemonte_Click(object sender, EventArgs e)
        {
            surfTo("http://www.meteoliguria.it/dati_osservati/areali/radar_rpa.gif", "Italia (Piemonte)");
        }

        private void mnuAppBarItaliaTrentino_Click(object sender, EventArgs e)
        {
            surfTo("http://www.meteotrentino.it/dati-meteo/radar/movie/mov_media_pioggia.gif", "Italia (Trentino)");
        }

        private void mnuAppBarOesterreichSued_Click(object sender, EventArgs e)
        {
            // The address already contains a percent-encoded space, which the absolute Uri accepts
            // as written.
            surfTo("http://www.arso.gov.si/vreme/napovedi%20in%20podatki/radar_anim.gif", "Österreich (Süd)");
        }

        private void mnuAppBarFrance_Click(object sender, EventArgs e)
        {
            surfTo("http://www.meteo60.org/radars/animation-radar-france.gif", "France");
        }

        private void mnuAppBarCroatia_Click(object sender, EventArgs e)
        {
            surfTo("http://www.dhmz.htnet.hr/vrijeme/bradar-anim.gif", "Croatia");
        }

        private void mnuAppBarEurope_Click(object sender, EventArgs e)
        {
            // The parameter is fixed in the string here too, so a refresh requests exactly the
            // same address.
            surfTo("http://www.meteox.com/images.aspx?jaar=-3", "Europe");
        }

        private void mnuAppBarUSA_Click(object sender, EventArgs e)
        {
            surfTo("http://radar.weather.gov/Conus/Loop/NatLoop_Small.gif", "USA");
        }

        private void mnuAppBarJapanNorth_Click(object sender, EventArgs e)
        {
            // The three Japan items differ only in one letter of the file name, and each passes
            // its own title.
            surfTo("http://www.imocwx.com/rdam/rd5_hjp.gif", "Japan North");
        }

        private void mnuAppBarJapanCenter_Click(object sender, EventArgs e)
        {
            surfTo("http://www.imocwx.com/rdam/rd5_mjp.gif", "Japan Center");
        }

        private void mnuAppBarJapanSouth_Click(object sender, EventArgs e)
        {
            surfTo("http://www.imocwx.com/rdam/rd5_ljp.gif", "Japan South");
        }

        private void mnuAppBarChinaThai_Click(object sender, EventArgs e)
        {
            // Last entry in the menu. Its title contains a comma and is shown unchanged in
            // PageTitle.
            surfTo("http://i.cdn.turner.com/cnn/.element/img/3.0/weather/maps/satusasiaf.gif", "China, Thailand");
        }
    }
}
