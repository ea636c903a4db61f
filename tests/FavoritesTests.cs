/*
 * Exercises the favorites list dialogs, the list editor, sorting, export and the range tools
 * through their handlers and private controls. They run against a master database written from
 * MasterFile into the application's database folder. The constructor moves any existing folder
 * aside and Dispose puts it back, so a run neither reads nor keeps the real master database.
 * CreateList copies the conventional system and the first trunk into a monitored list and saves
 * it; most tests then edit through a form and call Reload to read the saved list back from disk.
 * Modal dialogs are answered by WinForms timers ticking inside their message loop, and the
 * long-running forms are driven by calling AsynchronizeMain directly with a plain worker.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using HomePatrol_Sentinel;
using Xunit;

/// <summary>
/// Favorites list jobs: the dialogs that pick, edit, sort and export favorites lists, driven as
/// the menu handlers drive them, on a small master database the tests write.
/// </summary>
[Collection("Database")]
public class FavoritesTests : IDisposable
{
    private readonly string root = Path.Combine(Path.GetTempPath(), "fav_" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// The path of the shared application database folder is read once and used both for the backup
    /// and for the restore.
    /// </summary>
    private readonly string appDir = SntlFile.GetAppHpdbDirName();
    /// <summary>
    /// Null when no folder existed; Dispose moves a backup back only when one was made.
    /// </summary>
    private readonly string appBackup;
    private readonly List<Form> forms = new List<Form>();

    /// <summary>
    /// Tab-separated master lines hold one state and county, and a conventional system whose Police
    /// group is near the test location and whose Far Away group is at distant coordinates. They
    /// also hold a trunk with fleet map, site and band plan lines, and a P25Standard trunk whose
    /// only site sits at the Far Away coordinates. The Police channels are Dispatch FM 154445000,
    /// Alpha NFM 155100000 and Charlie FM 153200000.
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
        "C-Freq\tCFreqId=103\tCGroupId=101\tAlpha\tOff\t155100000\tNFM\t\t3\n" +
        "C-Freq\tCFreqId=104\tCGroupId=101\tCharlie\tOff\t153200000\tFM\t\t3\n" +
        "C-Group\tCGroupId=105\tAgencyId=100\tFar Away\tOff\t34.050000\t-118.250000\t10.0\tCircle\t\n" +
        "C-Freq\tCFreqId=106\tCGroupId=105\tRemote\tOff\t460100000\tFM\t\t3\n" +
        "Trunk\tTrunkId=300\tStateId=1\tCounty Radio\tOff\t\tMotorola\n" +
        "FleetMap\tTrunkId=300\t2\t5\tC\t0\t4\t4\t4\t4\n" +
        "Site\tSiteId=301\tTrunkId=300\tEast Site\tOff\t39.950000\t-82.900000\t25.0\tAUTO\tCustom\tWide\tCircle\n" +
        "BandPlan_Mot\tSiteId=301\t851006250\t854000000\t12500\t380\n" +
        "T-Freq\tTFreqId=302\tSiteId=301\t\t\t851012500\t0\n" +
        "T-Group\tTGroupId=303\tTrunkId=300\tFire\tOff\t39.960000\t-82.990000\t15.0\tCircle\t\n" +
        "TGID\tTid=304\tTGroupId=303\tFire Disp\tOff\t1616\tALL\t3\n" +
        "Trunk\tTrunkId=400\tStateId=1\tLake Radio\tOff\t\tP25Standard\n" +
        "Site\tSiteId=401\tTrunkId=400\tLake Site\tOff\t34.050000\t-118.250000\t10.0\tAUTO\t\t\tCircle\n" +
        "T-Freq\tTFreqId=402\tSiteId=401\t\t\t851012500\t0\n";

    public FavoritesTests()
    {
        Directory.CreateDirectory(root);
        SntlFile.ChangeUserRoot(root);
        SntlFile.ChangeProfile("FavTest");
        // Moving the existing folder aside before MasterHpdb.hp1 is written makes Setup load only
        // this test file.
        if (Directory.Exists(appDir))
        {
            appBackup = appDir + ".fav_" + Guid.NewGuid().ToString("N");
            Directory.Move(appDir, appBackup);
        }
        Directory.CreateDirectory(appDir);

        Database.MasterDatabase = new FileHpdb();
        Database.ProfileDatabase = new ProfileDb();
        Database.FavoriteDatabase = new FavoriteDb();
        Database.DiscoverDatabase = new DiscoveryLogDb();
        // A fresh ProfileRoot gives each test default location values until the test sets its own.
        ProfileDb.Current = new ProfileRoot();

        File.WriteAllText(Path.Combine(appDir, "MasterHpdb.hp1"), MasterFile);
        Assert.True(Database.Setup());
        Database.Clear();
        Database.Load();
    }

    public void Dispose()
    {
        // The test folder is deleted before the backup is moved back, because Directory.Move
        // throws when the destination directory already exists.
        foreach (Form f in forms) f.Dispose();
        if (Directory.Exists(appDir)) Directory.Delete(appDir, true);
        if (appBackup != null) Directory.Move(appBackup, appDir);
        if (Directory.Exists(root)) Directory.Delete(root, true);
    }

    private hpdbConventional MasterConventional
    {
        // The first system of the first state is expected to be City Services, the conventional
        // system; the cast throws if it is not.
        get { return (hpdbConventional)Database.MasterDatabase.StateList[0].hpdbSystemList[0]; }
    }

    private hpdbTrunk MasterTrunk
    {
        // The second system is expected to be County Radio, the trunk with the fleet map and the
        // East Site band plan.
        get { return (hpdbTrunk)Database.MasterDatabase.StateList[0].hpdbSystemList[1]; }
    }

    private T Show<T>(T form) where T : Form
    {
        // Showing the form and pumping events once lets it build its controls; the list lets
        // Dispose free it.
        forms.Add(form);
        form.Show();
        Application.DoEvents();
        return form;
    }

    private static T Find<T>(Control parent, string name) where T : Control
    {
        // Searches all nested controls by name and asserts exactly one match, so a duplicated or
        // renamed control stops the test here.
        return (T)Assert.Single(parent.Controls.Find(name, true));
    }

    /// <summary>
    /// Sends the given mouse messages to a control at a point of its own, as a click there does.
    /// </summary>
    private static void Press(Control control, int x, int y, params int[] messages)
    {
        foreach (int message in messages)
        {
            // The WndProc taken from Control is invoked with virtual dispatch, so the control's
            // own override handles the message. wParam 1 marks the held left button on a
            // button-down, 0x0201. lParam packs y into the high word and x into the low word, so
            // (5, 5) becomes 0x50005.
            typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control,
                new object[] { Message.Create(control.Handle, message, (IntPtr)(message == 0x0201 ? 1 : 0), (IntPtr)((y << 16) | x)) });
        }
        Application.DoEvents();
    }

    private static void Click(Control parent, string name)
    {
        // PerformClick runs the click handler, and pumping afterwards lets closes and focus
        // changes finish.
        Find<Button>(parent, name).PerformClick();
        Application.DoEvents();
    }

    /// <summary>
    /// Picks a list in SelectFavoritesForm as the user does and returns what the dialog reports.
    /// </summary>
    private string SelectList(SelectFavoritesForm dialog, string name)
    {
        Show(dialog);
        ListBox lists = Find<ListBox>(dialog, "Favorites_ListBox");
        // The dialog is shown first, so its list box is filled before the item is chosen by its
        // text.
        lists.SelectedItem = name;
        Click(dialog, "OK_Button");
        Assert.Equal(DialogResult.OK, dialog.DialogResult);
        return dialog.Selected;
    }

    /// <summary>
    /// A new monitored list holding both master systems, saved.
    /// </summary>
    private FavoriteRoot CreateList(string name)
    {
        // The list is fetched after it is appended, marked monitored and given copies of City
        // Services and County Radio, and everything is saved.
        Database.FavoriteDatabase.FaveDbConfig.AppendFavoriteList(name, true);
        FavoriteRoot list = Database.FavoriteDatabase.GetFavoriteLits(name);
        list.Monitor = true;
        MasterConventional.AppendFavorite(list);
        MasterTrunk.AppendFavorite(list);
        Database.Save();
        return list;
    }

    private static FavoriteRoot Reload(string name)
    {
        // Loading the favorites database again replaces the in-memory lists with what was saved,
        // so the assertions check the files.
        Database.FavoriteDatabase.Load();
        return Database.FavoriteDatabase.GetFavoriteLits(name);
    }

    private static BackgroundWorker Worker()
    {
        // AsynchronizeMain is called directly on the test thread; the worker only has to allow
        // progress reports and cancellation.
        BackgroundWorker worker = new BackgroundWorker();
        worker.WorkerReportsProgress = true;
        worker.WorkerSupportsCancellation = true;
        return worker;
    }

    /// <summary>
    /// Opens the editor on the list and selects the first department of its first system.
    /// </summary>
    private DataGridView OpenChannels(FavoritesEditor editor)
    {
        Show(editor);
        TreeView tree = Find<TreeView>(editor, "Favorites_TreeView");
        // The root node's first child is the list's first system, City Services. Its first child
        // is the Police department, whose grid rows are expected in the order Dispatch, Alpha,
        // Charlie.
        TreeNode system = tree.Nodes[0].Nodes[0];
        system.Expand();
        tree.SelectedNode = system.Nodes[0];
        Application.DoEvents();
        return Find<DataGridView>(editor, "dataGrid");
    }

    private static int ColumnOf<T>(DataGridView grid) where T : ItemClass
    {
        // Only row 0 is checked, so the grid needs a row. The first column whose cell Tag is of
        // type T wins, and the type name is thrown when none is.
        for (int j = 0; j < grid.ColumnCount; j++)
        {
            if (grid[j, 0].Tag is T) return j;
        }
        throw new InvalidOperationException(typeof(T).Name);
    }

    [Fact]
    public void FavoritesEditorSavesChannelEditsAndRefusesAFrequencyOutOfRange()
    {
        CreateList("Trip");
        FavoritesEditor editor = new FavoritesEditor("Trip");
        DataGridView grid = OpenChannels(editor);
        // Row 0 is Dispatch. Its name and frequency are changed and OK saves them, with "155.2250"
        // stored as 155225000.
        grid[ColumnOf<NameTagItem>(grid), 0].Value = "Dispatch 2";
        grid[ColumnOf<FrequencyItem>(grid), 0].Value = "155.2250";
        Click(editor, "OK_Button");
        // OK is expected to ask the caller to reinitialize.
        Assert.True(editor.IsInitializeRequest());

        hpdbCFrequency freq = ((flConventional)Reload("Trip").flSystemList[0]).CGroupList[0].CFrequencyList[0];
        Assert.Equal("Dispatch 2", freq.NameTag.ToString());
        Assert.Equal("155225000", freq.Frequency.ToHpdbString());

        editor = new FavoritesEditor("Trip");
        grid = OpenChannels(editor);
        Assert.Equal("Dispatch 2", grid[ColumnOf<NameTagItem>(grid), 0].Value);
        // 1500.0000 is out of range, so after OK the saved frequency is still 155225000.
        grid[ColumnOf<FrequencyItem>(grid), 0].Value = "1500.0000";
        Click(editor, "OK_Button");
        freq = ((flConventional)Reload("Trip").flSystemList[0]).CGroupList[0].CFrequencyList[0];
        Assert.Equal("155225000", freq.Frequency.ToHpdbString());
    }

    [Fact]
    public void FavoritesEditorShowsAWrongValueOnceThenTakesTheFixedOne()
    {
        CreateList("Trip");
        FavoritesEditor editor = new FavoritesEditor("Trip");
        DataGridView grid = OpenChannels(editor);
        // The timer is not stopped until it is disposed, so every visible message box is counted
        // and closed, and shown tells how many appeared.
        int shown = 0;
        Timer timer = new Timer();
        timer.Interval = 50;
        timer.Tick += delegate
        {
            foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().FullName.Contains("MessageBox")).ToList())
            {
                shown++;
                box.DialogResult = DialogResult.OK;
            }
        };
        timer.Start();
        grid.Select();
        grid.CurrentCell = grid[ColumnOf<FrequencyItem>(grid), 0];
        grid.BeginEdit(true);
        grid.EditingControl.Text = "1500";
        // EndEdit refuses 1500 and returns false after exactly one message.
        Assert.False(grid.EndEdit());
        Assert.Equal(1, shown);

        // Under a window manager the editor is activated again after the message, and Mono
        // leaves the grid, which validates the same text once more.
        Find<TreeView>(editor, "Favorites_TreeView").Select();
        Application.DoEvents();
        // No second message appears and the cell stays in edit mode.
        Assert.Equal(1, shown);
        Assert.True(grid.IsCurrentCellInEditMode);

        // A click on another node keeps the editor on this node, with its page and the edit.
        TreeView tree = Find<TreeView>(editor, "Favorites_TreeView");
        TreeNode node = tree.SelectedNode;
        // The press lands 5 pixels into the first root node's row, at its vertical middle. Capture
        // is then cleared by hand after the synthetic press.
        System.Drawing.Rectangle r = tree.Nodes[0].Bounds;
        Press(tree, r.X + 5, r.Y + r.Height / 2, 0x0201, 0x0202);
        tree.Capture = false;
        Application.DoEvents();
        Assert.Same(node, tree.SelectedNode);
        Assert.False(grid.IsDisposed);
        Assert.True(grid.IsCurrentCellInEditMode);

        // OK keeps the editor and the edit too, with no second message.
        Click(editor, "OK_Button");
        Assert.Equal(1, shown);
        Assert.True(grid.IsCurrentCellInEditMode);

        // Another wrong value left without Enter, then a press on OK (the message takes its
        // release): the message shows once and the user stays in the cell's edit box.
        Button ok = Find<Button>(editor, "OK_Button");
        // A press in the edit box focuses it before the second wrong value is typed.
        Press(grid.EditingControl, 5, 5, 0x0201, 0x0202);
        grid.EditingControl.Text = "7777";
        // Only the button-down is sent to OK. The count goes to 2, and OK does not hold capture,
        // so no click follows.
        Press(ok, 5, 5, 0x0201);
        Assert.Equal(2, shown);
        Assert.Same(grid.EditingControl, editor.ActiveControl);
        Assert.False(ok.Capture);
        // Cancel, which causes no validation, is still pressed.
        Button cancel = Find<Button>(editor, "Cancel_Button");
        Press(cancel, 5, 5, 0x0201);
        // Capture shows that Cancel still takes the press. It is released so the button does not
        // hold the mouse for the later steps.
        Assert.True(cancel.Capture);
        cancel.Capture = false;

        grid.EditingControl.Text = "155.4";
        // 155.4 is accepted. The timer is disposed before OK, the count stays at 2, and the saved
        // frequency is 155400000.
        Assert.True(grid.EndEdit());
        timer.Dispose();
        Click(editor, "OK_Button");
        Assert.Equal(2, shown);
        Assert.Equal("155400000", ((flConventional)Reload("Trip").flSystemList[0]).CGroupList[0].CFrequencyList[0].Frequency.ToHpdbString());
    }

    [Fact]
    public void FavoritesEditorOpensAP25SiteAndKeepsEveryValueOfAnAppendedChannel()
    {
        FavoriteRoot list = CreateList("Trip");
        ((hpdbTrunk)Database.MasterDatabase.StateList[0].hpdbSystemList[2]).AppendFavorite(list);
        Database.Save();
        FavoritesEditor editor = Show(new FavoritesEditor("Trip"));

        // The site's pages open with its band plan; a plan left empty is not saved.
        TreeView tree = Find<TreeView>(editor, "Favorites_TreeView");
        // Node 2 under the root is Lake Radio; expanding it makes its site nodes available for
        // selection.
        tree.Nodes[0].Nodes[2].Expand();
        tree.SelectedNode = tree.Nodes[0].Nodes[2].Nodes.Cast<TreeNode>().First(n => n.Text == "Lake Site");
        Application.DoEvents();
        Assert.Equal(new[] { "Options", "Frequencies", "Band Plan" },
            Find<TabControl>(editor, "Editor_TabControl").TabPages.Cast<TabPage>().Select(p => p.Text));

        // A channel added with Append is a favorites entry, so its favorites-only values stay.
        DataGridView grid = OpenChannels(editor);
        Control panel = grid.Parent;
        // Append_Buttun_Click is private on the grid's parent panel. Invoking it adds a row after
        // the three Police channels, so the new channel is row 3.
        panel.GetType().GetMethod("Append_Buttun_Click", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(panel, new object[] { null, EventArgs.Empty });
        grid[ColumnOf<FrequencyItem>(grid), 3].Value = "155.5000";
        grid[ColumnOf<AttenuatorItem>(grid), 3].Value = "On";
        Click(editor, "OK_Button");

        list = Reload("Trip");
        // The attenuator of the appended channel survives the reload, and the P25 site's band
        // plan, left empty, is saved as null.
        Assert.True(((flConventional)list.flSystemList[0]).CGroupList[0].CFrequencyList[3].Attenuator.Value);
        Assert.Null(((flTrunk)list.flSystemList[2]).SiteList[0].P25BandPlan);
    }

    [Fact]
    public void FavoritesEditorCancelDropsTheEdits()
    {
        CreateList("Trip");
        FavoritesEditor editor = new FavoritesEditor("Trip");
        DataGridView grid = OpenChannels(editor);
        grid[ColumnOf<NameTagItem>(grid), 0].Value = "Changed";
        // The editor is closed without OK. It still asks for reinitialization, but the list held
        // by the database keeps the name Dispatch.
        editor.Close();
        Assert.True(editor.IsInitializeRequest());
        FavoriteRoot list = Database.FavoriteDatabase.GetFavoriteLits("Trip");
        Assert.Equal("Dispatch", ((flConventional)list.flSystemList[0]).CGroupList[0].CFrequencyList[0].NameTag.ToString());
    }

    [Fact]
    public void FavoritesChannelsAreSortedByTwoColumns()
    {
        CreateList("Trip");
        FavoritesEditor editor = new FavoritesEditor("Trip");
        DataGridView grid = OpenChannels(editor);
        // Header texts are read, so the sort dialog's combo boxes can be set by the names they
        // show.
        string modulation = grid.Columns[ColumnOf<ModulationItem>(grid)].HeaderText;
        string name = grid.Columns[ColumnOf<NameTagItem>(grid)].HeaderText;

        // The Sort button opens SortDialogBox modally; the timer answers it: modulation
        // descending (by its place in the list of choices, FM after NFM), then name ascending.
        Timer timer = new Timer();
        timer.Interval = 50;
        timer.Tick += delegate
        {
            // FirstOrDefault gives null until the modal dialog is open, so the tick just returns
            // and tries again on the next interval.
            SortDialogBox dialog = Application.OpenForms.OfType<SortDialogBox>().FirstOrDefault();
            if (dialog == null) return;
            timer.Stop();
            Find<ComboBox>(dialog, "Column_ComboBox1").SelectedItem = modulation;
            Find<ComboBox>(dialog, "Column_ComboBox2").SelectedItem = name;
            Find<ComboBox>(dialog, "Order_ComboBox1").SelectedIndex = 1;
            Find<Button>(dialog, "OK_Button").PerformClick();
        };
        timer.Start();
        Control panel = grid.Parent;
        // Sort_Button_Click blocks in the dialog's loop until the timer answers; the timer is
        // disposed only after it returns.
        panel.GetType().GetMethod("Sort_Button_Click", BindingFlags.NonPublic | BindingFlags.Instance)
            .Invoke(panel, new object[] { null, EventArgs.Empty });
        timer.Dispose();
        Click(editor, "OK_Button");

        List<hpdbCFrequency> channels = ((flConventional)Reload("Trip").flSystemList[0]).CGroupList[0].CFrequencyList;
        // Dispatch and Charlie are FM and Alpha is NFM. Modulation descending puts both FM
        // channels first, name ascending orders them Charlie then Dispatch, and Alpha comes last.
        Assert.Equal(new[] { "Charlie", "Dispatch", "Alpha" }, channels.Select(c => c.NameTag.ToString()).ToArray());
    }

    [Fact]
    public void FavoritesSortComparerOrdersByLaterKeysOnlyOnTies()
    {
        CreateList("Trip");
        FavoritesEditor editor = new FavoritesEditor("Trip");
        DataGridView grid = OpenChannels(editor);
        int nameCol = ColumnOf<NameTagItem>(grid);
        SortRequest byFrequency = new SortRequest(grid.Columns[ColumnOf<FrequencyItem>(grid)].HeaderText, SortOrder.Descending);
        SortRequest unknown = new SortRequest("No such column", SortOrder.Ascending);
        // SetupColumnIndex resolves the header text against the grid; a header the grid lacks
        // gives -1.
        byFrequency.SetupColumnIndex(grid);
        unknown.SetupColumnIndex(grid);
        Assert.Equal(-1, unknown.ColumnIndex);

        // With the unknown key first, the expected order is frequency descending alone: Alpha
        // 155100000, Dispatch 154445000, Charlie 153200000.
        grid.Sort(new CustomComparer(new List<SortRequest> { unknown, byFrequency }));
        Assert.Equal(new[] { "Alpha", "Dispatch", "Charlie" },
            grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[nameCol].Value).ToArray());
    }

    [Fact]
    public void FavoritesFleetMapAndMotorolaBandPlanAreShown()
    {
        hpdbTrunk trunk = MasterTrunk;
        // The fleet map view of County Radio is expected to list 8 blocks, with "S-12" in the
        // second column of the third.
        VewFleetMapForm fleet = Show(new VewFleetMapForm(trunk));
        ListView blocks = Find<ListView>(fleet, "FleetMap_ListView");
        Assert.Equal(8, blocks.Items.Count);
        Assert.Equal("S-12", blocks.Items[2].SubItems[1].Text);

        hpdbSite site = trunk.SiteList[0];
        // East Site's band plan view is expected to show Custom in its band type label and six
        // rows. The first row's lower frequency matches the loaded plan, its fourth column reads
        // 12.500, and the second row is drawn in gray.
        ViewBandPlanMotForm plan = Show(new ViewBandPlanMotForm(site));
        Assert.Contains("Custom", Find<Label>(plan, "BandType_Label").Text);
        ListView plans = Find<ListView>(plan, "BandPlan_ListView");
        Assert.Equal(6, plans.Items.Count);
        Assert.Equal(site.MotBandPlan.bandplans[0].LowerFrequency.ToString(), plans.Items[0].SubItems[1].Text);
        Assert.Equal("12.500", plans.Items[0].SubItems[3].Text);
        Assert.Equal(System.Drawing.Color.Gray, plans.Items[1].ForeColor);
    }

    [Fact]
    public void FavoritesListsAreSortedAndMovedAndTheOrderIsSaved()
    {
        foreach (string name in new[] { "Charlie", "alpha", "Bravo" })
        {
            Database.FavoriteDatabase.FaveDbConfig.AppendFavoriteList(name, true);
        }
        SortFavoritesList dialog = Show(new SortFavoritesList());
        // Ascending puts the lists in the order alpha, Bravo, Charlie, ignoring case. Up then
        // moves the selected Charlie above Bravo, giving alpha, Charlie, Bravo.
        Click(dialog, "Ascending_Button");
        Click(dialog, "Up_Button");     // Charlie stays selected and moves above Bravo
        Click(dialog, "OK_Button");
        Assert.True(dialog.InitializeRequest);

        // Reloading from disk makes GetListNames report the saved order.
        Reload("alpha");
        Assert.Equal(new[] { "alpha", "Charlie", "Bravo" }, Database.FavoriteDatabase.GetListNames().ToArray());
    }

    [Fact]
    public void FavoritesListIsExportedToHpeAndImportedIntoAnotherList()
    {
        CreateList("Trip");
        Database.FavoriteDatabase.FaveDbConfig.AppendFavoriteList("Copy", true);
        Database.FavoriteDatabase.FaveDbConfig.Save();
        // With false as the second argument the New button is hidden. OK reports the preselected
        // Trip, which is exported to an .hpe file in the temp folder.
        SelectFavoritesForm exportDialog = new SelectFavoritesForm("Trip", false);
        Show(exportDialog);
        Assert.False(Find<Button>(exportDialog, "New_Button").Visible);
        Click(exportDialog, "OK_Button");
        string hpe = Path.Combine(root, "trip.hpe");
        HomePatrolExportFile.Export(hpe, Database.FavoriteDatabase.GetFavoriteLits(exportDialog.Selected));

        // Copy is picked in the dialog as a user would pick it. The import fills it from the file,
        // and after saving and reloading it holds both systems, the three Police channels and TGID
        // 1616.
        FavoriteRoot copy = Database.FavoriteDatabase.GetFavoriteLits(SelectList(new SelectFavoritesForm("Trip"), "Copy"));
        HomePatrolExportFile.Import(hpe, copy);
        copy.Save();

        copy = Reload("Copy");
        Assert.Equal(new[] { "City Services", "County Radio" }, copy.flSystemList.Select(s => s.NameTag.ToString()).ToArray());
        Assert.Equal(3, ((flConventional)copy.flSystemList[0]).CGroupList[0].CFrequencyList.Count);
        Assert.Equal(1616, ((flTrunk)copy.flSystemList[1]).TGroupList[0].TgidList[0].Tgid.Value);
    }

    [Fact]
    public void FavoritesKmlFileHoldsTheDepartmentsInRange()
    {
        CreateList("Trip");
        // The location 39.96, -83.0 lies beside the Police group at 39.961176, -82.998794 and the
        // Fire group at 39.96, -82.99. The Far Away group's coordinates lie outside range 30.
        ProfileDb.Current.Location.Latitude.FromGui("39.96");
        ProfileDb.Current.Location.Longitude.FromGui("-83.0");
        ConditionKml condition = Show(new ConditionKml());
        Find<NumericUpDown>(condition, "Range_NumericUpDown").Value = 30;
        Assert.False(condition.Checkd_GoogleEarth);

        string kml = Path.Combine(root, "trip.kml");
        // Google Earth is unchecked, so the third argument is true.
        ExportKmlProgressForm export = new ExportKmlProgressForm(kml, (decimal)condition.Range, !condition.Checkd_GoogleEarth);
        forms.Add(export);
        DoWorkEventArgs args = new DoWorkEventArgs(null);
        // The export runs on the test thread, and a null Result is what a successful run leaves.
        export.AsynchronizeMain(Worker(), args);
        Assert.Null(args.Result);

        XNamespace ns = "http://www.opengis.net/kml/2.2";
        string[] names = XDocument.Load(kml).Descendants(ns + "Placemark")
            .Select(p => (string)p.Element(ns + "name")).ToArray();
        Assert.Contains("Police on City Services", names);
        Assert.Contains("Fire on County Radio", names);
        Assert.DoesNotContain("Far Away on City Services", names);

        // Under a locale with a decimal comma the coordinates keep their period.
        CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
        // The export runs again under de-DE, and the restored culture in finally keeps later tests
        // unaffected. Each coordinates element must hold two decimal numbers written with a
        // period, followed by 10.
        System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
        try { export.AsynchronizeMain(Worker(), args); }
        finally { System.Threading.Thread.CurrentThread.CurrentCulture = culture; }
        Assert.All(XDocument.Load(kml).Descendants(ns + "coordinates"), c => Assert.Matches(@"^-?\d+\.\d+,-?\d+\.\d+,10$", c.Value.Trim()));
    }

    [Fact]
    public void FavoritesChannelsOnRangeAreAddedToTheChosenList()
    {
        CreateList("Trip");
        Database.FavoriteDatabase.FaveDbConfig.AppendFavoriteList("Near", true);
        ConditionDialog_Loc condition = Show(new ConditionDialog_Loc());
        Find<TextBox>(condition, "Latitude_TextBox").Text = "39.96";
        Find<TextBox>(condition, "Longitude_TextBox").Text = "-83.0";
        // Index 10 of the range box is expected to store 5 as the range, and OK also stores the
        // typed latitude.
        Find<ComboBox>(condition, "Range_ComboBox").SelectedIndex = 10;
        Click(condition, "OK_Button");
        Assert.Equal(DialogResult.OK, condition.DialogResult);
        Assert.Equal(39.96m, ProfileDb.Current.Location.Latitude.Value);
        Assert.Equal(5m, ProfileDb.Current.Location.Range.Value);

        SelectFavoritesForm select = new SelectFavoritesForm(null, true);
        FavoriteRoot near = Database.FavoriteDatabase.GetFavoriteLits(SelectList(select, "Near"));
        AddChannelsOnRangForm add = new AddChannelsOnRangForm(near);
        forms.Add(add);
        DoWorkEventArgs args = new DoWorkEventArgs(null);
        // Channels of the master database within range of the stored location are added to Near.
        // Only Police, with its three channels, comes from City Services, and only Fire Disp from
        // the trunk systems.
        add.AsynchronizeMain(Worker(), args);
        Assert.Null(args.Result);
        // The list is saved, then reloaded, so the checks read what was written.
        Database.FavoriteDatabase.Save();

        near = Reload("Near");
        flConventional conv = Assert.IsType<flConventional>(near.flSystemList[0]);
        hpdbCGroup police = Assert.Single(conv.CGroupList);
        Assert.Equal("Police", police.NameTag.ToString());
        Assert.Equal(3, police.CFrequencyList.Count);
        flTrunk trunk = Assert.IsType<flTrunk>(near.flSystemList[1]);
        Assert.Equal("Fire Disp", Assert.Single(Assert.Single(trunk.TGroupList).TgidList).NameTag.ToString());
    }
}
