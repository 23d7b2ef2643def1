using Microsoft.Win32;

namespace daldaDex.Shared
{
    /// <summary>
    /// Settings kept as values of the current user's registry key RegistryKey (Mono keeps the
    /// registry in files). Numbers and flags are stored as DWORD values, text as strings. A value
    /// that is missing, or that cannot be read as the requested type, gives the default.
    /// </summary>
    static class SettingsStore
    {
        private static readonly object storeLock = new object();
        private static Microsoft.Win32.RegistryKey key;
        private static string keyName;

        /// <summary>
        /// The path of the key under HKEY_CURRENT_USER; set before any value is read or written.
        /// </summary>
        public static string RegistryKey
        {
            get { return keyName; }
            set
            {
                lock (storeLock)
                {
                    key?.Close();
                    key = null;
                    keyName = value;
                }
            }
        }

        private static Microsoft.Win32.RegistryKey Key
        {
            get { return key ?? (key = Registry.CurrentUser.CreateSubKey(keyName)); }
        }

        private static object Read(string name)
        {
            lock (storeLock)
                return Key.GetValue(name);
        }

        private static void Write(string name, object value, RegistryValueKind kind)
        {
            lock (storeLock)
                Key.SetValue(name, value, kind);
        }

        public static string ReadValue(string name, string defaultValue)
        {
            var value = Read(name);
            return value is string ? (string)value : defaultValue;
        }

        public static bool ReadValue(string name, bool defaultValue)
        {
            var value = Read(name);
            return value is int ? (int)value != 0 : defaultValue;
        }

        public static int ReadValue(string name, int defaultValue)
        {
            var value = Read(name);
            return value is int ? (int)value : defaultValue;
        }

        public static uint ReadValue(string name, uint defaultValue)
        {
            var value = Read(name);
            return value is int ? unchecked((uint)(int)value) : defaultValue;
        }

        public static byte ReadValue(string name, byte defaultValue)
        {
            var value = Read(name);
            return value is int ? unchecked((byte)(int)value) : defaultValue;
        }

        /// <summary>
        /// Null removes the value, so that it reads back as the default.
        /// </summary>
        public static void WriteValue(string name, string value)
        {
            if (value == null)
                DeleteValue(name);
            else
                Write(name, value, RegistryValueKind.String);
        }

        public static void WriteValue(string name, bool value)
        {
            Write(name, value ? 1 : 0, RegistryValueKind.DWord);
        }

        public static void WriteValue(string name, int value)
        {
            Write(name, value, RegistryValueKind.DWord);
        }

        public static void WriteValue(string name, uint value)
        {
            Write(name, unchecked((int)value), RegistryValueKind.DWord);
        }

        public static void WriteValue(string name, byte value)
        {
            Write(name, (int)value, RegistryValueKind.DWord);
        }

        public static void DeleteValue(string name)
        {
            lock (storeLock)
                Key.DeleteValue(name, false);
        }

        /// <summary>
        /// Writes the values set so far to the store.
        /// </summary>
        public static void CommitValues()
        {
            lock (storeLock)
                Key.Flush();
        }
    }
}
