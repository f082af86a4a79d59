// Stand-in for the Windows Phone platform: Silverlight's application settings, kept in the app's isolated storage.
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace System.IO.IsolatedStorage
{
    public sealed class IsolatedStorageSettings
    {
        private const string FileName = "__ApplicationSettings";
        private static readonly DataContractSerializer Serializer = new DataContractSerializer(typeof(Dictionary<string, object>));
        private static IsolatedStorageSettings applicationSettings;
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        private IsolatedStorageSettings()
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (store.FileExists(FileName))
                {
                    using (Stream stream = store.OpenFile(FileName, FileMode.Open))
                    {
                        values = (Dictionary<string, object>)Serializer.ReadObject(stream);
                    }
                }
            }
        }

        // One instance for the app, loaded on first use.
        public static IsolatedStorageSettings ApplicationSettings
        {
            get
            {
                return applicationSettings ?? (applicationSettings = new IsolatedStorageSettings());
            }
        }

        public object this[string key]
        {
            get
            {
                return values[key];
            }
            set
            {
                values[key] = value;
            }
        }

        public bool Contains(string key)
        {
            return values.ContainsKey(key);
        }

        public void Add(string key, object value)
        {
            values.Add(key, value);
        }

        // Writes every value, with its type, for the next run of the app.
        public void Save()
        {
            // Only this call writes the values to storage. On the phone the platform also writes
            // these settings when the app closes, which this stub never does.
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
            using (Stream stream = store.OpenFile(FileName, FileMode.Create))
            {
                Serializer.WriteObject(stream, values);
            }
        }
    }
}
