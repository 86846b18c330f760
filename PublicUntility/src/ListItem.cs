/*
 * Holds a string key and string value together. Because ToString returns Key, a list control that
 * shows items as text displays the key, while Value stays hidden alongside.
 */
using Evretix.Controls;
using System.Windows.Forms;

namespace PublicUntility
{
    public class ListItem
    {
        private string key;
        public string Key
        {
            set { key = value; }
            get { return key; }
        }

        private string value;
        public string Value
        {
            set { this.value = value; }
            get { return this.value; }
        }

        public ListItem(string pKey, string pValue)
        {
            this.Key = pKey;
            this.Value = pValue;
        }

        public override string ToString()
        {
            return Key;
        }
    }
}
