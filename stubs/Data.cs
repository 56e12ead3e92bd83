// Stand-in for the maker's taldario.DataStorage library: a set of text values, each under a path
// whose parts are separated by backslashes, such as @"Images2PDFSettings\Miscellaneous\language".
using System;
using System.Collections.Generic;

namespace taldario.DataStorage
{
    public class Data
    {
        internal readonly Dictionary<string, string> values = new Dictionary<string, string>(StringComparer.Ordinal);

        /// <summary>
        /// Gives the value stored under the path, or null when there is none.
        /// </summary>
        public string getValue(string path)
        {
            string value;
            values.TryGetValue(path, out value);
            return value;
        }

        public void setValue(string path, string value)
        {
            values[path] = value;
        }
    }
}
