using System;
using System.Linq;
using System.IO.IsolatedStorage;

namespace RainRadar
{
    /// <summary>
    /// This wraps IsolatedStorageSettings.ApplicationSettings, which is one shared store per
    /// application. Every AppSettings instance, in MainPage and in SettingsPage, therefore reads
    /// and writes the same values.
    /// </summary>
    public class AppSettings
    {
        // Global settings strings and default values
        private const string sKeyLoadOnLoading = "LoadOnLoading";
        private const string sKeyLoadOnLoadingWebadress = "LoadOnLoadingWebadress";
        private const string sKeyLoadOnLoadingWebname = "LoadOnLoadingWebname";

        private const bool bLoadOnLoadingDefault = false;
        /// <summary>
        /// An empty address means no radar has been remembered. MainPage tests for "" to choose
        /// between loading a radar and showing the "Select Radar" prompt.
        /// </summary>
        private const string sLoadOnLoadingWebadressDefault = "";
        private const string sLoadOnLoadingWebnameDefault = "";

        IsolatedStorageSettings isolatedStore;

        public AppSettings()
        {
            //When this class is instantiated, get the Settings file
            try
            {
                isolatedStore = IsolatedStorageSettings.ApplicationSettings;
            }
            catch (Exception){} // ignore errors
        }

        // Here's our main generic method to Add or Update values in the settings file
        public bool AddOrUpdateValue(string Key, Object value)
        {
            bool valueChanged = false;

            //if new value is different, set valueChanged flag to true
            if (isolatedStore.Contains(Key))
            {
                // != on object compares references, not values. Assigning a freshly boxed bool
                // over an equal stored bool still writes it and returns true.
                if (isolatedStore[Key] != value)
                {
                    isolatedStore[Key] = value;
                    valueChanged = true;
                }
            }
            else //otherwise, add value to store
            {
                // Add is reached only after Contains has returned false, so the key is never added
                // twice.
                isolatedStore.Add(Key, value);
                valueChanged = true;
            }
            return valueChanged;
        }

        // Here's our main generic method to Get values from the settings file
        public valueType GetValueOrDefault<valueType>(string Key, valueType defaultValue)
        {
            valueType value;

            //If value is in store then use it, otherwise use the supplied default
            if (isolatedStore.Contains(Key))
            {
                // This is a direct cast. A stored value of another type throws
                // InvalidCastException instead of falling back to defaultValue.
                value = (valueType)isolatedStore[Key];
            }
            else
            {
                value = defaultValue;
            }
            return value;
        }


        // Here's the Save method. (Have to do this to actually make values stick)
        public void Save()
        {
            // Values written through AddOrUpdateValue stay in memory until Save writes them to
            // isolated storage.
            isolatedStore.Save();
        }

        // Here are handy properties for your settings values expressed as Property:Value pairs
        public bool LoadOnLoadSetting
        {
            get
            {
                return GetValueOrDefault<bool>(sKeyLoadOnLoading, bLoadOnLoadingDefault);
            }
            // Every assignment persists at once, with one Save per property set.
            set
            {
                AddOrUpdateValue(sKeyLoadOnLoading, value);
                Save();
            }
        }

        public string LoadOnLoadWebadressSetting
        {
            get
            {
                return GetValueOrDefault<string>(sKeyLoadOnLoadingWebadress, sLoadOnLoadingWebadressDefault);
            }
            set
            {
                AddOrUpdateValue(sKeyLoadOnLoadingWebadress, value);
                Save();
            }
        }

        public string LoadOnLoadWebnameSetting
        {
            get
            {
                return GetValueOrDefault<string>(sKeyLoadOnLoadingWebname, sLoadOnLoadingWebnameDefault);
            }
            set
            {
                AddOrUpdateValue(sKeyLoadOnLoadingWebname, value);
                Save();
            }
        }
    }
}
