/*
 * Looks up latitude and longitude for a postal code from tab-separated text files loaded on first
 * use. GetLocation sends a five-digit code to the US list. A code starting letter-digit-letter
 * goes to the Canadian list, which matches only its first three characters, upper-cased. Each list
 * is read once by LoadZip into a static List that later lookups scan in order. An unmatched code
 * or unrecognized format returns false with both outputs set to 0.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// One row of a postal-code file: the code as text and its coordinates.
    /// </summary>
    public struct ZipCodeClass
    {
        public string ZipCode;
        public decimal Latitude;
        public decimal Longitude;
        public ZipCodeClass(string ZipCode, decimal Latitude, decimal Longitude)
        {
            this.ZipCode = ZipCode;
            this.Latitude = Latitude;
            this.Longitude = Longitude;
        }
    }

    public static class ZipCodes
    {
        /// <summary>
        /// lan receives the latitude and lon the longitude. zip must not be null, since both format
        /// checks read its Length.
        /// </summary>
        public static bool GetLocation(string zip, out decimal lan, out decimal lon)
        {
            bool ret = false;
            lan = 0;
            lon = 0;

            // The two checks cannot both pass, because the US form needs a digit first and the
            // Canadian form a letter. So at most one lookup runs.
            if (IsUsaFormat(zip))
            {
                ret = GetLocationUs(zip, out lan, out lon);
            }
            if (IsCanadaFormat(zip))
            {
                ret = GetLocationCa(zip, out lan, out lon);
            }
            return ret;
        }

        private static bool GetLocationUs(string zip, out decimal lan, out decimal lon)
        {
            // LoadedUs is set even when the file could not be read, so the list is never reread
            // after a failed load.
            if (!LoadedUs)
            {
                LoadZip("ZipListUs.txt", ZipListUs);
                LoadedUs = true;
            }

            foreach (ZipCodeClass zipdata in ZipListUs)
            {
                if (zipdata.ZipCode == zip)
                {
                    lan = zipdata.Latitude;
                    lon = zipdata.Longitude;
                    return true;
                }
            }
            lan = 0;
            lon = 0;
            return false;
        }

        /// <summary>
        /// Unlike GetLocationUs, this is public and does no format check, so any non-null string is
        /// looked up.
        /// </summary>
        public static bool GetLocationCa(string zip, out decimal lan, out decimal lon)
        {
            if (!LoadedCa)
            {
                LoadZip("ZipListCa.txt", ZipListCa);
                LoadedCa = true;
            }

            // For example, "k1a 0b1" becomes "K1A" before matching.
            string ZipCode = zip.ToUpper() ;
            if (ZipCode.Length > 3)
            {
                ZipCode = ZipCode.Remove(3);
            }

            foreach (ZipCodeClass zipdata in ZipListCa)
            {
                if (zipdata.ZipCode == ZipCode)
                {
                    lan = zipdata.Latitude;
                    lon = zipdata.Longitude;
                    return true;
                }
            }
            lan = 0;
            lon = 0;
            return false;
        }

        private static List<ZipCodeClass> ZipListUs = new List<ZipCodeClass>();
        private static List<ZipCodeClass> ZipListCa = new List<ZipCodeClass>();
        private static bool LoadedUs = false;
        private static bool LoadedCa = false;

        /// <summary>
        /// A relative FileName is resolved against the current working directory. Lines need at
        /// least four tab-separated fields: field 0 is the code, and fields 1 and 2 are the
        /// latitude and longitude. Rows whose numbers fail to parse are skipped.
        /// </summary>
        private static void LoadZip(string FileName, List<ZipCodeClass> ZipList)
        {
            System.IO.StreamReader file = null;
            try
            {
                file = new System.IO.StreamReader(FileName);
                // Clearing happens only after the file opens. If opening fails, the list keeps its
                // earlier contents.
                ZipList.Clear();
                string line;
                while ((line = file.ReadLine()) != null)
                {
                    string[] items = line.Split('\t');
                    if (items.Length >= 4)
                    {
                        string ZipCode = items[0];
                        decimal Latitude;
                        decimal Longitude;
                        // Parsing uses the invariant culture, so the decimal separator in the
                        // file is a period whatever the current culture.
                        if (decimal.TryParse(items[1], NumberStyles.Number, CultureInfo.InvariantCulture, out Latitude) && decimal.TryParse(items[2], NumberStyles.Number, CultureInfo.InvariantCulture, out Longitude))
                        {
                            ZipList.Add(new ZipCodeClass(ZipCode, Latitude, Longitude));
                        }
                    }
                }
            }
            catch (Exception )
            {
            }
            finally
            {
                // The reader is closed whether reading finished or threw. Errors are swallowed by
                // the empty catch, so the caller only sees a shorter or empty list.
                if (file != null)
                {
                    file.Close();
                }
            }
        }

        /// <summary>
        /// Requires exactly five characters, each a digit. For example, "90210" passes and "9021A"
        /// fails.
        /// </summary>
        private static bool IsUsaFormat(string zip)
        {
            if (zip.Length != 5)
            {
                return false;
            }
            for (int i = 0; i < zip.Length; i++)
            {
                if (!char.IsDigit(zip, i))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Only the first three characters are tested, as letter, digit, letter. Anything after
        /// them is not examined, so "K1A 0B1" and "K1A" both pass.
        /// </summary>
        private static bool IsCanadaFormat(string zip)
        {
            if (zip.Length < 3)
            {
                return false;
            }
            if (!char.IsLetter(zip, 0))
            {
                return false;
            }
            if (!char.IsDigit(zip, 1))
            {
                return false;
            }
            if (!char.IsLetter(zip, 2))
            {
                return false;
            }
            return true;
        }
    }
}
