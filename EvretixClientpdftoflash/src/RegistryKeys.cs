using Microsoft.Win32;

namespace Evretix.Client.pdftoflash
{
    /// <summary>
    /// String values under a registry hive, "CURRENT_USER" or "LOCAL_MACHINE".
    /// </summary>
    public class RegistryKeys
    {
        private readonly RegistryKey root;

        public RegistryKeys(string hive)
        {
            root = hive == "LOCAL_MACHINE" ? Registry.LocalMachine : Registry.CurrentUser;
        }

        /// <summary>
        /// The value, or defaultValue when the key or the value is missing.
        /// </summary>
        public string GetRegVal(string path, string name, string defaultValue)
        {
            using (RegistryKey key = root.OpenSubKey(path))
            {
                object value = key == null ? null : key.GetValue(name);
                return value == null ? defaultValue : value.ToString();
            }
        }

        public void CreateRegKey(string path)
        {
            root.CreateSubKey(path).Close();
        }

        public void SetRegVal(string path, string name, string value)
        {
            using (RegistryKey key = root.CreateSubKey(path))
            {
                key.SetValue(name, value);
            }
        }
    }
}
