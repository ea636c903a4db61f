using System;
using System.ComponentModel;
using System.IO;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// The databases of the program: the master channel database, the current profile, the
    /// favorites lists and the discovery logs, with the display formats shared by every view.
    /// Setup, Clear, Load, Save and IsModified act on all of them together.
    /// </summary>
    public static class Database
    {
        /// <summary>
        /// Name of the profile made when no profile exists yet.
        /// </summary>
        public const string DefaultProfileName = "Default";

        public static FileHpdb MasterDatabase = new FileHpdb();
        public static ProfileDb ProfileDatabase = new ProfileDb();
        public static FavoriteDb FavoriteDatabase = new FavoriteDb();
        public static DiscoveryLogDb DiscoverDatabase = new DiscoveryLogDb();

        /// <summary>
        /// TGID display of Motorola, P25 and DMR systems.
        /// </summary>
        public static MotTgidFormat MotTgidFormat = MotTgidFormat.Decimal;
        /// <summary>
        /// TGID display of EDACS systems.
        /// </summary>
        public static EdcTgidFormat EdcTgidFormat = EdcTgidFormat.Afs;
        /// <summary>
        /// Latitude/longitude display.
        /// </summary>
        public static LocFormat LocationFormat = LocFormat.Dms;

        /// <summary>
        /// Makes sure the folders and the current profile exist, making and saving a default
        /// profile when there is none, and builds the master database from the master file when
        /// it has not been built yet. Returns false, after telling the user, when this fails.
        /// </summary>
        public static bool Setup()
        {
            try
            {
                if (SntlFile.UserRoot == null)
                {
                    SntlFile.Initialize();
                }
                SntlFile.CreateAppDataDir();

                if (string.IsNullOrEmpty(SntlFile.CurrentProfileName))
                {
                    SntlFile.ChangeProfile(DefaultProfileName);
                }
                if (!File.Exists(SntlFile.GetProfileFileName()))
                {
                    ProfileDatabase.CreateNew(SntlFile.CurrentProfileName);
                }
                SntlFile.CreateUserDir();

                string HpdbDir = SntlFile.GetAppHpdbDirName();
                if (!File.Exists(Path.Combine(HpdbDir, "hpdb.cfg")) && File.Exists(Path.Combine(HpdbDir, "MasterHpdb.hp1")))
                {
                    BackgroundWorker worker = new BackgroundWorker();
                    worker.WorkerReportsProgress = true;
                    MasterDatabase.Reconstruct(worker, new DoWorkEventArgs(null));
                }
                return true;
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.ErrorStartupDB, ex.Message);
                return false;
            }
        }

        public static void Clear()
        {
            ProfileDatabase.Clear();
            MasterDatabase.Clear();
            FavoriteDatabase.Clear();
            DiscoverDatabase.Clear();
        }

        /// <summary>
        /// Loads every database. A database that fails to load is reported and left empty; the
        /// others still load. The master database is loaded only once it has been built.
        /// </summary>
        public static void Load()
        {
            try
            {
                ProfileDatabase.Load();
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureLoadProfile, ex.Message);
            }

            try
            {
                if (File.Exists(Path.Combine(SntlFile.GetAppHpdbDirName(), "hpdb.cfg")))
                {
                    MasterDatabase.Load();
                }
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureLoadHpdb, ex.Message);
            }

            try
            {
                FavoriteDatabase.Load();
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureLoadFaveList, ex.Message);
            }

            try
            {
                DiscoverDatabase.Load();
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureLoadDiscover, ex.Message);
            }
        }

        /// <summary>
        /// Saves every database; a failure is passed to the caller.
        /// </summary>
        public static void Save()
        {
            ProfileDatabase.Save();
            MasterDatabase.Save();
            FavoriteDatabase.Save();
            DiscoverDatabase.Save();
        }

        public static bool IsModified()
        {
            return ProfileDatabase.IsModified()
                || MasterDatabase.IsModified()
                || FavoriteDatabase.IsModified()
                || DiscoverDatabase.IsModified();
        }
    }
}
