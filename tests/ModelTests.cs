/*
 * Runs the static Database class end to end against a small tab-separated master file written into
 * the machine-wide database folder. The constructor points the user root and profile at a fresh
 * temporary folder, moves any existing database folder aside, and installs new master, profile,
 * favorite and discovery databases. Dispose deletes what the test made and moves the saved folder
 * back. Most tests begin with StartWithMasterFile, which writes the file and then calls Setup,
 * Clear and Load in that order. They then check the loaded tree, saved favorites, avoid flags,
 * default-profile handling or the refusal of a bad header.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using HomePatrol_Sentinel;
using Xunit;

/// <summary>
/// Databases behind the static Database class, on small files the tests write. The master
/// database lives in the machine-wide data folder, which is moved aside for the test and put back.
/// </summary>
[Collection("Database")]
public class ModelTests : IDisposable
{
    /// <summary>
    /// Each test gets its own user root, because xUnit builds a new instance of the class for every
    /// test.
    /// </summary>
    private readonly string root = Path.Combine(Path.GetTempPath(), "model_" + Guid.NewGuid().ToString("N"));
    private readonly string appDir = SntlFile.GetAppHpdbDirName();
    /// <summary>
    /// This is set only when a folder already existed at appDir and was moved away; null tells
    /// Dispose there is nothing to restore.
    /// </summary>
    private readonly string appBackup;
    private readonly string dataRoot;
    /// <summary>
    /// This is recorded before the constructor creates appDir, so Dispose removes the data root
    /// only when this test created it.
    /// </summary>
    private readonly bool dataRootExisted;

    /// <summary>
    /// Each line is a record type, a tab, then tab-separated fields, and records name their parents
    /// by id. For example, the C-Freq line names CGroupId=101, which names AgencyId=100, which
    /// names StateId=1. The T-Group line selects Rectangles and is followed by one Rectangle line
    /// spanning latitude 41 to 39 and longitude -84 to -82.
    /// </summary>
    const string MasterFile =
        "TargetModel\tBCDx36HP\n" +
        "FormatVersion\t1.00\n" +
        "DateModified\t12/01/2026 10:00:00\n" +
        "StateInfo\tStateId=1\tCountryId=1\tOhio\tOH\n" +
        "CountyInfo\tCountyId=10\tStateId=1\tFranklin\n" +
        "Conventional\tAgencyId=100\tStateId=1\tCity Services\tOff\t\tConventional\n" +
        "C-Group\tCGroupId=101\tAgencyId=100\tPolice\tOff\t39.961176\t-82.998794\t20.0\tCircle\t\n" +
        "C-Freq\tCFreqId=102\tCGroupId=101\tDispatch\tOff\t154445000\tFM\tC67.0\t3\n" +
        "Trunk\tTrunkId=200\tStateId=1\tState Radio\tOff\t\tP25Standard\n" +
        "Site\tSiteId=201\tTrunkId=200\tNorth Site\tOff\t40.100000\t-83.100000\t25.0\tAUTO\n" +
        "T-Freq\tTFreqId=202\tSiteId=201\t\t\t851012500\t0\n" +
        "T-Group\tTGroupId=203\tTrunkId=200\tHighway Patrol\tOff\t0\t0\t0\tRectangles\t\n" +
        "Rectangle\tTGroupId=203\t41.000000\t-84.000000\t39.000000\t-82.000000\n" +
        "TGID\tTid=204\tTGroupId=203\tTroop A\tOff\t1234\tALL\t3\n";

    public ModelTests()
    {
        Directory.CreateDirectory(root);
        SntlFile.ChangeUserRoot(root);
        SntlFile.ChangeProfile("ModelTest");
        // The shared data folder is moved aside so the test starts from an empty one; a data root
        // made only by the test is removed afterwards.
        dataRoot = Path.GetDirectoryName(Path.GetDirectoryName(appDir));
        dataRootExisted = Directory.Exists(dataRoot);
        if (Directory.Exists(appDir))
        {
            // A random suffix keeps the backup name from colliding with a leftover folder.
            appBackup = appDir + ".model_" + Guid.NewGuid().ToString("N");
            Directory.Move(appDir, appBackup);
        }
        Directory.CreateDirectory(appDir);

        // New instances replace the static databases, so nothing loaded by an earlier test carries
        // into this one.
        Database.MasterDatabase = new FileHpdb();
        Database.ProfileDatabase = new ProfileDb();
        Database.FavoriteDatabase = new FavoriteDb();
        Database.DiscoverDatabase = new DiscoveryLogDb();
        ProfileDb.Current = new ProfileRoot();
    }

    public void Dispose()
    {
        // The test's folder has to be deleted before the backup is moved into its place, because
        // Directory.Move fails when the destination exists.
        if (Directory.Exists(appDir)) Directory.Delete(appDir, true);
        if (appBackup != null) Directory.Move(appBackup, appDir);
        if (!dataRootExisted && Directory.Exists(dataRoot)) Directory.Delete(dataRoot, true);
        if (Directory.Exists(root)) Directory.Delete(root, true);
    }

    /// <summary>
    /// Startup as MainForm.Initialize does it: Setup builds the database from the master file,
    /// then Clear and Load read it back.
    /// </summary>
    private void StartWithMasterFile()
    {
        // Setup must report success after reading this master file from appDir.
        File.WriteAllText(Path.Combine(appDir, "MasterHpdb.hp1"), MasterFile);
        Assert.True(Database.Setup());
        // Clearing first means that the tree Load builds comes only from the files on disk.
        Database.Clear();
        Database.Load();
    }

    private static void Reconstruct()
    {
        BackgroundWorker worker = new BackgroundWorker();
        // Reconstruct may report progress, and BackgroundWorker.ReportProgress throws
        // InvalidOperationException unless WorkerReportsProgress is true.
        worker.WorkerReportsProgress = true;
        Database.MasterDatabase.Reconstruct(worker, new DoWorkEventArgs(null));
    }

    [Fact]
    public void ModelMasterDatabaseIsRebuiltAndLoadedAsTheFileSaid()
    {
        StartWithMasterFile();

        // These checks confirm that reconstruction wrote its files into appDir.
        Assert.True(File.Exists(Path.Combine(appDir, "hpdb.cfg")));
        Assert.True(File.Exists(Path.Combine(appDir, "s_000001.hpd")));

        StateDb state = Assert.Single(Database.MasterDatabase.StateList);
        Assert.Equal("Ohio", state.NameTag.ToString());
        Assert.Equal("Franklin", Assert.Single(state.CountyList).NameTag.ToString());
        // The conventional and trunked systems both belong to StateId=1, and the list order
        // follows the master file.
        Assert.Equal(2, state.hpdbSystemList.Count);

        hpdbConventional conv = Assert.IsType<hpdbConventional>(state.hpdbSystemList[0]);
        Assert.Equal("City Services", conv.NameTag.ToString());
        Assert.Equal(SystemTypes.Conventional, conv.SystemType.SystemType);
        hpdbCGroup cgroup = Assert.Single(conv.CGroupList);
        Assert.Equal("Police", cgroup.NameTag.ToString());
        Assert.Equal(39.961176m, cgroup.Latitude.Value);
        Assert.Equal(20.0m, cgroup.GpsRange.Value);
        hpdbCFrequency freq = Assert.Single(cgroup.CFrequencyList);
        Assert.Equal("Dispatch", freq.NameTag.ToString());
        Assert.Equal("154445000", freq.Frequency.ToHpdbString());
        Assert.Equal("FM", freq.Modulation.ToHpdbString());
        Assert.Equal("C67.0", freq.CtcssDcs.ToHpdbString());
        // The last C-Freq field, 3, becomes the function tag's service id.
        Assert.Equal(3, freq.FuncTagId.ServiceId);

        hpdbTrunk trunk = Assert.IsType<hpdbTrunk>(state.hpdbSystemList[1]);
        Assert.Equal("State Radio", trunk.NameTag.ToString());
        Assert.Equal(SystemTypes.P25Standard, trunk.SystemType.SystemType);
        hpdbSite site = Assert.Single(trunk.SiteList);
        Assert.Equal("North Site", site.NameTag.ToString());
        Assert.Equal(-83.1m, site.Longitude.Value);
        Assert.Equal("851012500", Assert.Single(site.TFrequencyList).Frequency.ToHpdbString());
        hpdbTGroup group = Assert.Single(trunk.TGroupList);
        Assert.Equal("Highway Patrol", group.NameTag.ToString());
        Assert.Single(group.Rectangles);
        decimal lat, lon;
        // The expected center equals the midpoint of the single rectangle: (41+39)/2 = 40 and
        // (-84-82)/2 = -83. Rounding to four places absorbs any leftover digits from decimal
        // arithmetic.
        group.GetCenterPosition(out lat, out lon);
        Assert.Equal(40m, Math.Round(lat, 4));
        Assert.Equal(-83m, Math.Round(lon, 4));
        hpdbTgid tgid = Assert.Single(group.TgidList);
        Assert.Equal("Troop A", tgid.NameTag.ToString());
        Assert.Equal(1234, tgid.Tgid.Value);
        // The count matches the group's single TGID.
        Assert.Equal(1, group.NumberOfChannels);
    }

    [Fact]
    public void ModelSystemAppendedToNewFavoritesListSavesAndLoadsBackEqual()
    {
        StartWithMasterFile();
        StateDb state = Database.MasterDatabase.StateList[0];

        FaveConfig config = Database.FavoriteDatabase.FaveDbConfig;
        // The returned name is the list's file name, which is used below to read the saved text.
        string fileName = config.AppendFavoriteList("Trip", true);
        config.Save();
        FavoriteRoot list = Database.FavoriteDatabase.GetFavoriteLits("Trip");
        state.hpdbSystemList[0].AppendFavorite(list);
        state.hpdbSystemList[1].AppendFavorite(list);
        // Appending systems marks the favorites as modified; Save writes them to disk and clears
        // the flag.
        Assert.True(Database.IsModified());
        Database.Save();
        Assert.False(Database.IsModified());

        string path = Path.Combine(SntlFile.GetFavoriteDirName(), fileName);
        string saved = File.ReadAllText(path);

        // Reloading builds new objects, as NotSame confirms, so the checks below read what was
        // written to disk.
        Database.FavoriteDatabase.Load();
        FavoriteRoot loaded = Database.FavoriteDatabase.GetFavoriteLits("Trip");
        Assert.NotSame(list, loaded);
        Assert.Equal(2, loaded.flSystemList.Count);
        flConventional conv = Assert.IsType<flConventional>(loaded.flSystemList[0]);
        Assert.Equal(SystemTypes.Conventional, conv.SystemType.SystemType);
        flCFrequency freq = Assert.IsType<flCFrequency>(Assert.Single(Assert.Single(conv.CGroupList).CFrequencyList));
        Assert.Equal("154445000", freq.Frequency.ToHpdbString());
        flTrunk trunk = Assert.IsType<flTrunk>(loaded.flSystemList[1]);
        Assert.Equal("North Site", Assert.Single(trunk.SiteList).NameTag.ToString());
        Assert.Single(Assert.Single(trunk.TGroupList).Rectangles);
        Assert.Equal(1234, Assert.Single(trunk.TGroupList[0].TgidList).Tgid.Value);

        // Saving the loaded list again must produce identical text, which shows that load and save
        // lose nothing between them.
        string again = Path.Combine(root, "again.hpd");
        loaded.Save(again);
        Assert.Equal(saved, File.ReadAllText(again));
    }

    [Fact]
    public void ModelAvoidEditMarksModifiedAndRoundTripsThroughTheAvoidFile()
    {
        StartWithMasterFile();
        Assert.False(Database.IsModified());

        hpdbTrunk trunk = (hpdbTrunk)Database.MasterDatabase.StateList[0].hpdbSystemList[1];
        // Only one TGID inside the trunk and the whole conventional system are avoided, so after
        // the reload the flags must land on exactly those records and nowhere else.
        trunk.TGroupList[0].TgidList[0].SetAvoid(true);
        Database.MasterDatabase.StateList[0].hpdbSystemList[0].SetAvoid(true);
        Assert.True(Database.IsModified());
        Database.Save();
        Assert.False(Database.IsModified());
        // Avoid state is stored in a separate .avd file under the user's hpdb folder, not in
        // appDir.
        Assert.True(File.Exists(Path.Combine(SntlFile.GetUserHpdbDirName(), "s_000001.avd")));

        // Reloading the master database must apply the avoid file back onto the tree.
        Database.MasterDatabase.Load();
        StateDb state = Database.MasterDatabase.StateList[0];
        Assert.True(state.hpdbSystemList[0].IsAvoid());
        trunk = (hpdbTrunk)state.hpdbSystemList[1];
        Assert.False(trunk.IsAvoid());
        Assert.False(trunk.TGroupList[0].IsAvoid());
        Assert.True(trunk.TGroupList[0].TgidList[0].IsAvoid());
    }

    [Fact]
    public void ModelSetupWithNoProfileSelectedOpensTheExistingDefaultProfileAsItIs()
    {
        // A line is appended to the new default profile file so that any rewrite by Setup would
        // change its text.
        Database.ProfileDatabase.CreateNew(Database.DefaultProfileName);
        string path = SntlFile.GetProfileFileName();
        File.AppendAllText(path, "Changed\n");
        string changed = File.ReadAllText(path);

        // An empty name means no profile is selected.
        SntlFile.ChangeProfile("");
        Assert.True(Database.Setup());

        Assert.Equal(Database.DefaultProfileName, SntlFile.CurrentProfileName);
        // Unchanged text shows that Setup opened the existing default profile rather than creating
        // it again.
        Assert.Equal(changed, File.ReadAllText(path));
    }

    [Theory]
    [InlineData("FormatVersion\t1.00", "FormatVersion\t0.50")]
    [InlineData("TargetModel\tBCDx36HP", "TargetModel\tOther")]
    public void ModelMasterFileOfWrongVersionOrModelIsRefused(string good, string bad)
    {
        // Only the header line under test is altered; the rest of the file stays valid.
        File.WriteAllText(Path.Combine(appDir, "MasterHpdb.hp1"), MasterFile.Replace(good, bad));
        // Reconstruct must throw ApplicationException on the bad header and leave no states in
        // memory and no config file in appDir.
        Assert.Throws<ApplicationException>(() => Reconstruct());
        Assert.Empty(Database.MasterDatabase.StateList);
        Assert.False(File.Exists(Path.Combine(appDir, "hpdb.cfg")));
    }

}
