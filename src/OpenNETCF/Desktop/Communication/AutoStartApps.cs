using System;
using System.Collections;
using Microsoft.Win32;

namespace OpenNETCF.Desktop.Communication
{
	public class AutoStartApps : CollectionBase
    {
        private string m_key;

        internal AutoStartApps(string RegKey)
        {
            m_key = RegKey;
            RegistryKey key = null;
            // Open the key
            try
            {
                // If the key is missing or a value is not a string, the exception is swallowed, the
                // key is closed and the list keeps whatever was read before it.
                key = Registry.CurrentUser.OpenSubKey(m_key);

                string[] AppPaths = new string[key.ValueCount];
                string[] Names = key.GetValueNames();

                for (int i = 0; i < AppPaths.Length; i++)
                    List.Add((string)key.GetValue(Names[i]));

                key.Close();
            }
            catch (Exception)
            {
                if (key != null) key.Close();
            }
        }
		/// <summary>
		/// Add an App path to the list
		/// </summary>
		/// <param name="AppPath"></param>
        public void Add(string AppPath)
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(m_key, true);

            // Each entry gets a new GUID as its value name, so adding the same path twice stores
            // two values.
            key.SetValue(Guid.NewGuid().ToString(), AppPath);

            key.Close();

            List.Add(AppPath);
        }
		/// <summary>
		/// Remove an App path from the list
		/// </summary>
		/// <param name="AppPath"></param>
        public void Remove(string AppPath)
        {
            // Open the key
            RegistryKey key = Registry.CurrentUser.OpenSubKey(m_key, true);

            // Iterate and find the index
            string[] Names = key.GetValueNames();

            for (int i = 0; i < Names.Length; i++)
            {
                // Paths match case-insensitively and only the first matching value is deleted.
                if (String.Compare((string)key.GetValue(Names[i]), AppPath, true) == 0)
                {
                    // The list holds the path as stored, so that form is removed from it too.
                    AppPath = (string)key.GetValue(Names[i]);
                    key.DeleteValue(Names[i], false);
                    break;
                }
            }
            key.Close();

            List.Remove(AppPath);
        }
		/// <summary>
		/// Clear all Apps from the list
		/// </summary>
        public new void Clear()
        {
            // Open the key
            RegistryKey key = Registry.CurrentUser.OpenSubKey(m_key, true);

            // Clear hides the base method with new, so a call through a CollectionBase reference
            // clears the list without touching the registry.
            string[] Names = key.GetValueNames();

            for (int i = 0; i < Names.Length; i++)
            {
                key.DeleteValue(Names[i], false);
            }
            key.Close();

            List.Clear();
        }
		/// <summary>
		/// Remove an App path from the list given its index
		/// </summary>
		/// <param name="Index"></param>
        public void RemoveAt(int Index)
        {
            string AppPath;

            // An out-of-range index throws here, before the registry is opened.
            AppPath = (string)List[Index];

            // Open the key
            RegistryKey key = Registry.CurrentUser.OpenSubKey(m_key, true);

            // Iterate and find the index
            string[] Names = key.GetValueNames();

            for (int i = 0; i < Names.Length; i++)
            {
                if (String.Compare((string)key.GetValue(Names[i]), AppPath, true) == 0)
                {
                    key.DeleteValue(Names[i], false);
                    break;
                }
            }
            key.Close();

            List.RemoveAt(Index);
        }

        public string this[int index]
        {
            get { return (string)List[index]; }
        }
	}
}
