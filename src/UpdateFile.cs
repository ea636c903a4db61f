/*
 * Groups update files by name pattern, sorts each kind by the version encoded in its file name,
 * and picks out the newest or the outdated ones. Initialize sorts every list once after collecting
 * names, and GetNewest and GetOldFiles rely on that ascending order, so the last element is the
 * newest. GetNewestFileList bundles the newest of each kind into FileVersions, whose comparison
 * helpers drive both the merge constructor and CopyBilutToUpdater's decision to replace the
 * updater's HPDB file. DeleteOldFiles removes all but the newest scanner firmware, Wi-Fi and
 * master HPDB files, and leaves PC application files in place. TargetVersion gathers the versions
 * reported by the target's info file and its hpdb.cfg.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Holds one sorted list per update-file kind. Sorting happens only in Initialize, so anything
    /// appended later through these public fields is not ordered and GetNewest may return the wrong
    /// element.
    /// </summary>
    public class UpdateFile
    {
        public HpFirmwareFile FirmwareFiles = new HpFirmwareFile();
        public HpFirmwareFile WiFiFiles = new HpFirmwareFile();
        public MasterHpdbFile MasterHpdbFiles = new MasterHpdbFile();
        public PcApplicationFile PcApplicationFile = new PcApplicationFile();

        /// <summary>
        /// Stored upper-cased so the prefix test in Initialize ignores case, because file names are
        /// upper-cased too.
        /// </summary>
        string ModelName;
        public UpdateFile(string ModelName, List<string> FileNames)
        {
            Initialize(ModelName, FileNames);
        }

        /// <summary>
        /// Searches the directory and all its subdirectories, so nested copies of the same file
        /// name are each listed.
        /// </summary>
        public UpdateFile(string ModelName, string DirName)
        {
            List<string> FileNames = new List<string>();
            FileNames.AddRange(Directory.GetFiles(DirName, "*", SearchOption.AllDirectories));
            Initialize(ModelName, FileNames);
        }

        /// <summary>
        /// Classifies each path by its upper-cased name prefix and extension. The four tests are
        /// not exclusive, so a name matching two prefixes is added to both lists. An empty
        /// ModelName matches every name, since IndexOf of an empty string returns 0, and then every
        /// .BIN file counts as firmware.
        /// </summary>
        void Initialize(string ModelName, List<string> FileNames)
        {
            this.ModelName = ModelName.ToUpper();

            foreach (string FileName in FileNames)
            {
                string PrefixName = Path.GetFileNameWithoutExtension(FileName).ToUpper();
                string Extension = Path.GetExtension(FileName).ToUpper();

                // IndexOf == 0 means the model name is a prefix of the file name; a match further
                // inside the name gives a larger index and is ignored.
                if (PrefixName.IndexOf(this.ModelName) == 0 && Extension == ".BIN")
                {
                    FirmwareFiles.Append(FileName);
                }

                if (PrefixName.IndexOf("BC-WF1_") == 0 && Extension == ".BIN")
                {
                    WiFiFiles.Append(FileName);
                }

                if (PrefixName.IndexOf("MASTERHPDB_") == 0 && Extension == ".GZ")
                {
                    MasterHpdbFiles.Append(FileName);
                }

                if (PrefixName.IndexOf("UBCD3600XLT_SENTINEL_") == 0 && Extension == ".APP")
                {
                    PcApplicationFile.Append(FileName);
                }
            }

            // Each list is sorted ascending once here; GetNewest and GetOldFiles depend on this
            // order.
            FirmwareFiles.SortByVersion();
            WiFiFiles.SortByVersion();
            MasterHpdbFiles.SortByVersion();
            PcApplicationFile.SortByVersion();
        }

        /// <summary>
        /// Any field of the result is null when no file of that kind was found.
        /// </summary>
        public FileVersions GetNewestFileList()
        {
            FileVersions Ret = new FileVersions();

            Ret.ScnFile = FirmwareFiles.GetNewest();
            Ret.WifiFile = WiFiFiles.GetNewest();
            Ret.HpdbFile = MasterHpdbFiles.GetNewest();
            Ret.PcAppFile = PcApplicationFile.GetNewest();
            return Ret;
        }

        /// <summary>
        /// Keeps only the newest file of each kind: for a kind with three versions, GetOldFiles
        /// returns the two older ones and they are deleted.
        /// </summary>
        public static void DeleteOldFiles(string Dir, string ModelName)
        {
            List<string> FileNames = new List<string>();
            FileNames.AddRange(Directory.GetFiles(Dir, "*", SearchOption.AllDirectories));

            UpdateFile UpdateFiles = new UpdateFile(ModelName, FileNames);
            List<HpFirmwareElement> OldScnFiles = UpdateFiles.FirmwareFiles.GetOldFiles();
            foreach (HpFirmwareElement OldScnFile in OldScnFiles)
            {
                FileLib.ForceDelete(OldScnFile.FileName);
            }

            List<HpFirmwareElement> OldWiFiFiles = UpdateFiles.WiFiFiles.GetOldFiles();
            foreach (HpFirmwareElement OldWiFiFile in OldWiFiFiles)
            {
                FileLib.ForceDelete(OldWiFiFile.FileName);
            }

            List<MasterHpdbFileElement> OldMasterHpdbFiles = UpdateFiles.MasterHpdbFiles.GetOldFiles();
            foreach (MasterHpdbFileElement OldMasterHpdbFile in OldMasterHpdbFiles)
            {
                FileLib.ForceDelete(OldMasterHpdbFile.FileName);
            }
        }

        /// <summary>
        /// Replaces the updater's master HPDB file with the one in the built-in folder when the
        /// built-in one carries a later timestamp. Both sides are classified under the same fixed
        /// model name, so their lists are comparable.
        /// </summary>
        public static void CopyBilutToUpdater()
        {
            string UpdaterDirName = SntlFile.GetAppUpdaterDirName();
            string BilutInDirName = SntlFile.GetAppBilutInDirName();

            UpdateFile InitialUpdaterFile = new UpdateFile("BCDx36HP", SntlLib.GetUpdaterList(UpdaterDirName));
            FileVersions InitialUpdaterFileVersion = InitialUpdaterFile.GetNewestFileList();

            UpdateFile BilutInFile = new UpdateFile("BCDx36HP", SntlLib.GetUpdaterList(BilutInDirName));
            FileVersions BilutInFileVersion = BilutInFile.GetNewestFileList();

            // If the built-in folder has no HPDB file the comparison yields 0 and nothing is
            // copied; if only the updater lacks one it yields 1 and the file is copied.
            if (BilutInFileVersion.HpdbTimeStampCompareTo(InitialUpdaterFileVersion) > 0)
            {
                string Name = Path.GetFileName(BilutInFileVersion.HpdbFile.FileName);
                // The existing target is removed first because File.Copy without the overwrite
                // flag throws when the destination exists.
                FileLib.ForceDelete(UpdaterDirName + "\\" + Name);
                File.Copy(BilutInDirName + "\\" + Name, UpdaterDirName + "\\" + Name);
                FileLib.AllowFullAccess(UpdaterDirName + "\\" + Name);
            }
        }
    }

    /// <summary>
    /// Firmware files sorted by the FirmVersion parsed from their names; the last list element is
    /// the newest.
    /// </summary>
    public class HpFirmwareFile
    {
        public List<HpFirmwareElement> ScnList = new List<HpFirmwareElement>();

        public void Append(string FileName)
        {
            ScnList.Add(new HpFirmwareElement(FileName));
        }

        public void SortByVersion()
        {
            ScnList.Sort(new Comparison<HpFirmwareElement>(CompareOrderVersion<HpFirmwareElement>));
        }

        public HpFirmwareElement GetNewest()
        {
            if (ScnList.Count == 0)
            {
                return null;
            }
            return ScnList[ScnList.Count - 1];
        }

        /// <summary>
        /// Returns a copy, so removing the kept entry does not alter ScnList. An empty list yields
        /// an empty result.
        /// </summary>
        public List<HpFirmwareElement> GetOldFiles()
        {
            List<HpFirmwareElement> Ret = new List<HpFirmwareElement>();
            Ret.AddRange(ScnList);
            if (Ret.Count > 0)
            {
                Ret.RemoveAt(Ret.Count - 1); //残すバージョンファイルは除く。
            }
            return Ret;
        }

        /// <summary>
        /// Nulls sort first. Equal versions fall back to file-name order, so the sort result does
        /// not depend on input order.
        /// </summary>
        static int CompareOrderVersion<T>(T x, T y) where T : HpFirmwareElement
        {
            if ((x == null) && (y == null)) { return 0; }
            if (x == null) { return -1; }
            if (y == null) { return 1; }

            int Comparison = x.Version.CompareTo(y.Version);
            if (Comparison != 0)
            {
                return Comparison;
            }
            return string.Compare(x.FileName, y.FileName);
        }
    }

    public class HpFirmwareElement
    {
        public string FileName;
        public FirmVersion Version = new FirmVersion();
        public HpFirmwareElement(string FileName)
        {
            this.FileName = FileName;
            {
                // Only the name part is split, so underscores or dots in directory names do not
                // shift the elements counted from the end.
                string Name = Path.GetFileName(FileName);
                string[] NameElements = Name.Split('_', '.');
                int NameElementsNum = NameElements.Length;
                // Takes the three parts before the extension. For "dummy_V0_00_00.bin" the parts
                // are dummy, V0, 00, 00, bin, giving "V0.00.00"; a four-part name such as
                // "NAME_1_23.bin" gives "1.23.00".
                if (NameElementsNum >= 5)
                {
                    string NameVesion = NameElements[NameElementsNum - 4] + "." + NameElements[NameElementsNum - 3] + "." + NameElements[NameElementsNum - 2];
                    FirmVersion.TryParse(NameVesion, out this.Version);
                }
                else if (NameElementsNum >= 4)
                {
                    string NameVesion = NameElements[NameElementsNum - 3] + "." + NameElements[NameElementsNum - 2] + ".00";
                    FirmVersion.TryParse(NameVesion, out this.Version);
                }
            }
        }
    }

    /// <summary>
    /// Master HPDB files sorted by the DateTime parsed from their names; the last element is the
    /// newest.
    /// </summary>
    public class MasterHpdbFile
    {
        List<MasterHpdbFileElement> MasterFileList = new List<MasterHpdbFileElement>();

        public void Append(string FileName)
        {
            MasterFileList.Add(new MasterHpdbFileElement(FileName));
        }

        public void SortByVersion()
        {
            MasterFileList.Sort(new Comparison<MasterHpdbFileElement>(CompareOrderVersion<MasterHpdbFileElement>));
        }

        public MasterHpdbFileElement GetNewest()
        {
            if (MasterFileList.Count == 0)
            {
                return null;
            }
            return MasterFileList[MasterFileList.Count - 1];
        }

        public List<MasterHpdbFileElement> GetOldFiles()
        {
            List<MasterHpdbFileElement> Ret = new List<MasterHpdbFileElement>();
            Ret.AddRange(MasterFileList);
            if (Ret.Count > 0)
            {
                Ret.RemoveAt(Ret.Count - 1); //残すバージョンファイルは除く。
            }
            return Ret;
        }

        /// <summary>
        /// Orders by DateTime first, then by file name when the timestamps are equal.
        /// </summary>
        static int CompareOrderVersion<T>(T x, T y) where T : MasterHpdbFileElement
        {
            if ((x == null) && (y == null)) { return 0; }
            if (x == null) { return -1; }
            if (y == null) { return 1; }

            if (x.Version > y.Version) { return 1; }
            if (x.Version < y.Version) { return -1; }

            return string.Compare(x.FileName, y.FileName);
        }

    }
    /// <summary>
    /// Version keeps the default DateTime unless the name ends in two-, two- and four-character
    /// parts before the extension.
    /// </summary>
    public class MasterHpdbFileElement
    {
        public string FileName;
        public DateTime Version;
        public MasterHpdbFileElement(string FileName)
        {
            this.FileName = FileName;
            this.Version = new DateTime();
            {
                // The full path is split here, not just the file name, so the elements are counted
                // from the end of the path.
                string Name = FileName;
                string[] NameElements = Name.Split('_', '.');
                int NameElementsNum = NameElements.Length;
                // The three parts before the extension are joined with slashes and handed to
                // SntlLib.TryConvertStringToDateTime. For "MasterHpdb_0001_01_01.gz" the
                // fourth-from-last part is four characters long, so no conversion is tried and
                // Version stays at the default.
                if (NameElementsNum >= 5)
                {
                    if (NameElements[NameElementsNum - 4].Length == 2)
                    {
                        if (NameElements[NameElementsNum - 3].Length == 2)
                        {
                            if (NameElements[NameElementsNum - 2].Length == 4)
                            {
                                string NameVesion = NameElements[NameElementsNum - 4] + "/" + NameElements[NameElementsNum - 3] + "/" + NameElements[NameElementsNum - 2];
                                SntlLib.TryConvertStringToDateTime(NameVesion, out this.Version);
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// PC application files sorted by FirmVersion; the newest is last.
    /// </summary>
    public class PcApplicationFile
    {
        public List<Version_m_mm_mm_format> FilesList = new List<Version_m_mm_mm_format>();

        public void Append(string FileName)
        {
            FilesList.Add(new Version_m_mm_mm_format(FileName));
        }

        public void SortByVersion()
        {
            FilesList.Sort(new Comparison<Version_m_mm_mm_format>(CompareOrderVersion<Version_m_mm_mm_format>));
        }

        public Version_m_mm_mm_format GetNewest()
        {
            if (FilesList.Count == 0)
            {
                return null;
            }
            return FilesList[FilesList.Count - 1];
        }

        /// <summary>
        /// Builds a fixed version in code. The empty file name splits into a single element, so the
        /// constructor parses nothing and only the three fields set here define the version.
        /// </summary>
        public static Version_m_mm_mm_format CurrentVersion
        {
            get
            {
                Version_m_mm_mm_format Ret = new Version_m_mm_mm_format("");
                Ret.Version.Major = 1;
                Ret.Version.Middle = 2;
                Ret.Version.Minor = 0;
                return Ret;
            }
        }

        /// <summary>
        /// Returns a copy of the sorted list without its last, newest entry.
        /// </summary>
        public List<Version_m_mm_mm_format> GetOldFiles()
        {
            List<Version_m_mm_mm_format> Ret = new List<Version_m_mm_mm_format>();
            Ret.AddRange(FilesList);
            if (Ret.Count > 0)
            {
                Ret.RemoveAt(Ret.Count - 1); //残すバージョンファイルは除く。
            }
            return Ret;
        }

        static int CompareOrderVersion<T>(T x, T y) where T : Version_m_mm_mm_format
        {
            if ((x == null) && (y == null)) { return 0; }
            if (x == null) { return -1; }
            if (y == null) { return 1; }

            int Comparison = x.Version.CompareTo(y.Version);
            if (Comparison != 0)
            {
                return Comparison;
            }
            return string.Compare(x.FileName, y.FileName);
        }
    }

    /// <summary>
    /// Parses a version only from names with at least five parts, with no fallback for four-part
    /// names, and splits the full path rather than just the file name.
    /// </summary>
    public class Version_m_mm_mm_format
    {
        public string FileName;
        public FirmVersion Version = new FirmVersion();
        public Version_m_mm_mm_format(string FileName)
        {
            this.FileName = FileName;
            {
                string Name = FileName;
                string[] NameElements = Name.Split('_', '.');
                int NameElementsNum = NameElements.Length;
                if (NameElementsNum >= 5)
                {
                    // For "dummy_V0_00_00.app" the parts before the extension give "V0.00.00".
                    string NameVesion = NameElements[NameElementsNum - 4] + "." + NameElements[NameElementsNum - 3] + "." + NameElements[NameElementsNum - 2];
                    FirmVersion.TryParse(NameVesion, out this.Version);
                }
            }
        }
    }

    /// <summary>
    /// Newest file of each kind; any field may be null.
    /// </summary>
    public class FileVersions
    {
        public HpFirmwareElement ScnFile;
        public HpFirmwareElement WifiFile;
        public MasterHpdbFileElement HpdbFile;
        public Version_m_mm_mm_format PcAppFile;

        public FileVersions()
        {
        }

        /// <summary>
        /// Builds the newer of a and b for each kind, taking b when they compare equal or when a's
        /// entry is null. Fields still null afterwards get dummy elements, so later comparisons
        /// always have objects to work with.
        /// </summary>
        public FileVersions(FileVersions a, FileVersions b)
        {
            if (a == null)
            {
                this.ScnFile = b.ScnFile;
                this.WifiFile = b.WifiFile;
                this.HpdbFile = b.HpdbFile;
                this.PcAppFile = b.PcAppFile;
                a = b;
            }
            if (a.ScnTimeStampCompareTo(b) > 0) { ScnFile = a.ScnFile; }
            else { ScnFile = b.ScnFile; }

            if (a.WifiTableStampCompareTo(b) > 0) { WifiFile = a.WifiFile; }
            else { WifiFile = b.WifiFile; }

            if (a.HpdbTimeStampCompareTo(b) > 0) { HpdbFile = a.HpdbFile; }
            else { HpdbFile = b.HpdbFile; }

            if (a.PcAppTimeStampCompareTo(b) > 0) { PcAppFile = a.PcAppFile; }
            else { PcAppFile = b.PcAppFile; }

            // The dummy names parse to the lowest versions the parsers produce, so any real file
            // compares as newer.
            if (ScnFile == null) { ScnFile = new HpFirmwareElement("dummy_V0_00_00.bin"); }
            if (WifiFile == null) { WifiFile = new HpFirmwareElement("dummy_wifi_V0_00_00.bin"); }
            if (HpdbFile == null) { HpdbFile = new MasterHpdbFileElement("MasterHpdb_0001_01_01.gz"); }
            if (PcAppFile == null) { PcAppFile = new Version_m_mm_mm_format("dummy_V0_00_00.app"); }
        }

        /// <summary>
        /// Returns 0 when this side has no firmware, 1 when only b lacks it, and otherwise the
        /// FirmVersion comparison.
        /// </summary>
        public int ScnTimeStampCompareTo(FileVersions b)
        {
            FileVersions a = this;
            if (a.ScnFile == null) { return 0; } //無いなんて無茶
            if (b.ScnFile == null) { return 1; }
            return a.ScnFile.Version.CompareTo(b.ScnFile.Version);
        }

        public int WifiTableStampCompareTo(FileVersions b)
        {
            FileVersions a = this;
            if (a.WifiFile == null) { return 0; } //無いなんて無茶
            if (b.WifiFile == null) { return 1; }
            return a.WifiFile.Version.CompareTo(b.WifiFile.Version);
        }

        public int PcAppTimeStampCompareTo(FileVersions b)
        {
            FileVersions a = this;
            if (a.PcAppFile == null) { return 0; } //無いなんて無茶
            if (b.PcAppFile == null) { return 1; }
            return a.PcAppFile.Version.CompareTo(b.PcAppFile.Version);
        }

        /// <summary>
        /// Same null handling as the other comparisons; the timestamps are compared with
        /// DateTime.CompareTo.
        /// </summary>
        public int HpdbTimeStampCompareTo(FileVersions b)
        {
            FileVersions a = this;
            if (a.HpdbFile == null) { return 0; } //無いなんて無茶
            if (b.HpdbFile == null) { return 1; }
            return a.HpdbFile.Version.CompareTo(b.HpdbFile.Version);
        }
    }

    /// <summary>
    /// Versions currently installed on the target, read by GetVersions.
    /// </summary>
    public class TargetVersion
    {
        public string ModelName;
        public FirmVersion ScnVersion = new FirmVersion();
        public FirmVersion WifiVersion = new FirmVersion();
        public FirmVersion ZipVersion = new FirmVersion();
        public FirmVersion CityVersion = new FirmVersion();
        public DateTime HpdbVersion = new DateTime();

        public FileHpInfo FileHpInfo = new FileHpInfo(null);

        /// <summary>
        /// Fields keep their previous values when the info file cannot be loaded or hpdb.cfg is
        /// missing.
        /// </summary>
        public void GetVersions()
        {
            FileHpInfo Info = new FileHpInfo(null);
            string TargetRootDir = SntlFile.GetTargetRootDirName();
            if (Info.LoadFromHomePatrol(TargetRootDir))
            {
                // The model name is taken from the BuyerName field of the info file.
                this.ModelName = Info.BuyerName;
                this.ScnVersion = Info.HpiFirmwareVersion.Version;
                this.WifiVersion = Info.HpiWifiVersion.Version;
                this.ZipVersion = Info.HpiZipCodesVersion.Version;
                this.CityVersion = Info.HpiCityNamesVersion.Version;
            }

            string TargetHpdbDir = SntlFile.GetTargetHpdbDirName();
            SntlFileHeader HpdbCfg = new SntlFileHeader(SntlFileType.Hpdb_Config);
            // A card with no database yet keeps the oldest timestamp.
            if (File.Exists(TargetHpdbDir + "\\hpdb.cfg"))
            {
                HpdbCfg.ReadFile(TargetHpdbDir + "\\hpdb.cfg");
                this.HpdbVersion = HpdbCfg.TiemStamp;
            }
        }
    }
}
