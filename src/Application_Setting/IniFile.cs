/*
 * Reads one value at a time from an INI-style file; it keeps only the path, so every call reads
 * the whole file again and sees any change made since.
 */
using System;
using System.IO;

namespace SolvoRio.UpdateManager.Application_Setting
{
    public class IniFile
    {
        public string path;

        public IniFile(string INIPath)
        {
            path = INIPath;
        }

        //value of key in [section], "" when either is missing; names match regardless of case
        public string IniReadValue(string Section, string Key)
        {
            if (File.Exists(path) == false) return "";

            bool bInSection = false;

            foreach (string sRawLine in File.ReadAllLines(path))
            {
                string sLine = sRawLine.Trim();

                // A bracketed line turns matching on or off, so keys before any header or under
                // other sections are skipped.
                if (sLine.StartsWith("[") && sLine.EndsWith("]"))
                {
                    bInSection = string.Equals(sLine.Substring(1, sLine.Length - 2).Trim(), Section, StringComparison.OrdinalIgnoreCase);
                    continue;
                }

                int iPos = sLine.IndexOf('=');

                if (bInSection && iPos > 0 && string.Equals(sLine.Substring(0, iPos).Trim(), Key, StringComparison.OrdinalIgnoreCase))
                {
                    // The first match wins: ' Name = Sales ' under the section gives 'Sales'.
                    return sLine.Substring(iPos + 1).Trim();
                }
            }

            return "";
        }
    }
}
