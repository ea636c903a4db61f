/*
 * Shared building blocks for the database files. SntlFileHeader reads the tab-separated key and
 * value lines at the top of a data file and rejects files whose model is not accepted or whose
 * format version is older than the file type requires; Write emits the matching lines. FirmVersion
 * turns firmware version strings into three integers and orders them part by part. Sntl_Database
 * is the abstract contract for clearing, loading, saving, checking for changes and transferring to
 * and from the target, which FavoriteDb implements.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    #region SntlFileHeader class

    public class SntlFileHeader
    {
        public string TargetModel;
        /// <summary>
        /// Stays 0 when the header has no parsable FormatVersion line, because TryParse sets its
        /// out value to zero on failure.
        /// </summary>
        public decimal FormatVersion;
        public DateTime TiemStamp;
        private SntlFileType FileType;

        public SntlFileHeader(SntlFileType FileType)
        {
            this.FileType = FileType;
        }

        /// <summary>
        /// Reads at most 10 lines, stopping earlier at end of file, and analyzes each one before
        /// validating. Any failure, including a validation throw, is rethrown as an
        /// ApplicationException carrying only the message. The reader is closed in every case.
        /// </summary>
        public void ReadFile(string PathName)
        {
            StreamReader srm = null;
            try
            {
                srm = new StreamReader(PathName, Encoding.ASCII);
                string buff;
                for (int i = 0; (null != (buff = srm.ReadLine())) && i < 10; i++)
                {
                    Analyze(buff);
                }
                IsValid();
            }
            catch (Exception ex)
            {
                throw new ApplicationException(ex.Message);
            }
            finally
            {
                if (null != srm)
                {
                    srm.Close();
                }
            }
        }

        /// <summary>
        /// Lines with fewer than two tab fields or an unknown key are ignored, and a repeated key
        /// overwrites the earlier value; for example, "FormatVersion\t1.50" sets 1.50 whatever the
        /// local decimal separator is.
        /// </summary>
        private void Analyze(string buff)
        {
            // buff = "TargetModel	UBCD3600XLT";
            string[] parts = buff.Split('\t');
            if (2 <= parts.Length)
            {
                switch (parts[0])
                {
                    case "TargetModel":
                        // Check Model name
                        TargetModel = parts[1];
                        break;

                    case "FormatVersion":
                        Decimal.TryParse(parts[1], System.Globalization.NumberStyles.Number, System.Globalization.CultureInfo.InvariantCulture, out FormatVersion);
                        break;

                    case "DateModified":
                        SntlLib.TryConvertStringToDateTime(parts[1], out TiemStamp);
                        break;
                }
            }
            return;
        }

        public void IsValid()
        {
            // A header with no TargetModel line leaves the field null and fails here.
            if (TargetModel != "BCDx36HP" && TargetModel != "HomePatrol-1")
            {
                throw new ApplicationException("Mismatch Model name.");
            }

            // The file's version must be at least the required one: with 1.00 required, 1.50
            // passes and 0.90 throws.
            decimal ver = define.RequireFormatVersion(FileType);
            if (ver > FormatVersion)
            {
                throw new ApplicationException("Mismatch File format version.");
            }
        }

        /// <summary>
        /// Writes only the model and version lines, with no DateModified; "F2" in the invariant
        /// culture turns 2 into "2.00", which Analyze reads back.
        /// </summary>
        public static void Write(StreamWriter hFile, SntlFileType type)
        {
            hFile.WriteLine("TargetModel" + "\t" + "BCDx36HP");
            decimal ver = define.FileFormatVersion(type);
            hFile.WriteLine("FormatVersion" + "\t" + ver.ToString("F2", System.Globalization.CultureInfo.InvariantCulture));
        }
    }
    #endregion SntlFileHeader class

    #region FirmVersion class
    public class FirmVersion
    {
        private int[] version;

        public FirmVersion()
        {
            version = new int[3];
            version[0] = 0;	// GZ
            version[1] = 0;	// 00
            version[2] = 0;	// 00
        }

        public int Major
        {
            get
            {
                return version[0];
            }
            set
            {
                version[0] = value;
            }
        }
        public int Middle
        {
            get
            {
                return version[1];
            }
            set
            {
                version[1] = value;
            }
        }
        public int Minor
        {
            get
            {
                return version[2];
            }
            set
            {
                version[2] = value;
            }
        }

        /// <summary>
        /// Two parts: "V2_05" gives 2, 5, 0. Three or more: the last three parts are used, so
        /// "GZ1.02.03" gives 1, 2, 3, and "GZ1.02.03BC" trims "03BC" to "03" for the same result.
        /// The result is never null; on failure it is all zeros and the method returns false.
        /// </summary>
        public static bool TryParse(string data, out FirmVersion obj)
        {
            bool bRc = false;
            FirmVersion temp = new FirmVersion();

            string[] parts = data.Split(new char[] { '_', '.' });
            int count = parts.Length;
            if (count == 2)
            {
                string first = parts[0];
                // Only the last character is kept, so any letters before it are dropped and the
                // major part is a single digit.
                first = first.Substring(first.Length - 1);
                if (int.TryParse(first, out temp.version[0]) && int.TryParse(parts[1], out temp.version[1]))
                {
                    temp.version[2] = 0;
                    bRc = true;
                }
            }
            else if (count >= 3)
            {
                string g = parts[count - 3];

                g = g.Substring(g.Length - 1);
                if (int.TryParse(g, out temp.version[0]) && int.TryParse(parts[count - 2], out temp.version[1]))
                {
                    string w = parts[count - 1];
                    // Keeping two characters limits the minor part to at most two digits.
                    if (w.Length > 2)
                    {	// Delete "_BC"
                        w = w.Remove(2);
                    }
                    if (int.TryParse(w, out temp.version[2]))
                    {
                        bRc = true;
                    }
                }
            }
            obj = new FirmVersion();
            if (bRc)
            {
                obj.version[0] = temp.version[0];
                obj.version[1] = temp.version[1];
                obj.version[2] = temp.version[2];
            }
            else
            {
                obj.version[0] = 0;
                obj.version[1] = 0;
                obj.version[2] = 0;
            }
            return bRc;
        }

        public override string ToString()
        {
            // Middle and minor are zero-padded, so 1, 2, 3 prints as "1.02.03".
            return Major.ToString() + "." + Middle.ToString("D2") + "." + Minor.ToString("D2");
        }

        public int CompareTo(FirmVersion VerB)
        {
            // The first differing part decides, from major to minor; 1.02.03 against 1.03.00
            // returns -1 at the middle part.
            for (int i = 0; i < this.version.Length; i++)
            {
                if (this.version[i] > VerB.version[i])
                {
                    return 1;
                }
                else if (this.version[i] < VerB.version[i])
                {
                    return -1;
                }
            }
            return 0;
        }
    }

    #endregion FirmVersion class


    #region Database Base class

    /// <summary>
    /// FavoriteDb implements this; the transfer methods take a BackgroundWorker and set e.Cancel
    /// when they stop early.
    /// </summary>
    public abstract class Sntl_Database
    {
        public abstract void Clear();
        public abstract void Load();
        public abstract void Save();
        public abstract void WriteToHomePatrol(BackgroundWorker worker, DoWorkEventArgs e, Option_WriteToHp option);
        public abstract void ReadFromHomePatrol(BackgroundWorker worker, DoWorkEventArgs e, Option_ReadFromHp option);
        public abstract bool IsModified();
    }
    #endregion Database Base class
}
