/*
 * Static helpers for the forms: printable-ASCII and list-membership checks, a recursive file
 * listing, en-US date parsing, and a message pump that keeps the cursor.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;
using System.Globalization;

namespace HomePatrol_Sentinel
{
    public static class SntlLib
    {
        /// <summary>
        /// Accepts only codes 0x20 (space) through 0x7E (tilde), so a tab (0x09) or é (0xE9) gives
        /// false. Null and empty strings give true.
        /// </summary>
        public static bool IsAsciiString(string sz)
        {
            if(sz != null)
            {
                foreach(char cr in sz)
                {
                    var nc = (int)cr;
                    if(nc < 0x20 || 0x7e < nc )
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Uses an exact-match lookup, but a value equal to a non-empty except counts as absent.
        /// For example, a "A" with except "A" gives false even when "A" is listed.
        /// </summary>
        public static bool IsExist(string a, List<string> List, string except)
        {
            if(!string.IsNullOrEmpty(except))
            {
                if (a == except)
                {
                    return false;
                }
            }
            return List.IndexOf(a) >= 0;
        }

        public static List<string> GetUpdaterList(string DirName)
        {
            var List = new List<string>();
            
            // Returns the full paths of every file in DirName and all its subfolders.
            var entries = Directory.GetFiles(DirName,"*",SearchOption.AllDirectories);
            List.AddRange(entries);
            return List;
        }

        public static bool TryConvertStringToDateTime(string sz, out DateTime result)
        {
            // A fixed en-US culture makes parsing independent of the machine's regional settings.
            var info = new CultureInfo("en-US", false);
            return DateTime.TryParse(sz, info, DateTimeStyles.None, out result);
        }

        public static void DoEvents()
        {
            // The caller's cursor, such as a wait cursor, is saved and restored around the message
            // pump.
            var c = System.Windows.Forms.Cursor.Current;
            Application.DoEvents();
            System.Windows.Forms.Cursor.Current = c;
        }
    }
}
