/*
 * Drives a real MainForm through its private event handlers, which are reached by reflection
 * through Call and Field. Start writes a favorites catalogue with two lists, opens the window and
 * puts an in-memory state from MakeState into the static master database. Each test then selects
 * tree nodes or list rows and invokes a handler. Any modal dialog the handler opens is answered by
 * an Answer timer scheduled before the call, because the call does not return until that dialog
 * closes. The constructor points the saved settings at a temporary folder and Dispose restores
 * them, because the database and settings are static and shared by every test.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using HomePatrol_Sentinel;
using Xunit;

/// <summary>
/// The main window on a real MainForm under Xvfb: the start, the File menu, the
/// favorites-list commands, avoids, monitor/download, list editing and the TGID formats. Modal
/// dialogs the program opens are answered by a timer running inside their own message loop.
/// </summary>
[Collection("GuiMainForm")]
public class GuiTests : IDisposable
{
    /// <summary>
    /// A fresh folder per test instance, so profiles and catalogues written by one test are never
    /// seen by another.
    /// </summary>
    private readonly string dir = Path.Combine(Path.GetTempPath(), "gui_" + Guid.NewGuid().ToString("N"));
    /// <summary>
    /// The user's own settings, put back in Dispose after the test has redirected them.
    /// </summary>
    private readonly string oldFolder, oldProfile;
    private MainForm form;

    public GuiTests()
    {
        oldFolder = HomePatrol_Sentinel.Properties.Settings.Default.SentinelFolder;
        oldProfile = HomePatrol_Sentinel.Properties.Settings.Default.LastProfile;
        Directory.CreateDirectory(dir);
        // Every profile and favorites file the program writes goes below this temporary folder
        // during the test.
        HomePatrol_Sentinel.Properties.Settings.Default.SentinelFolder = dir;
        HomePatrol_Sentinel.Properties.Settings.Default.LastProfile = "";
        // Cleared so the user root is worked out again from the redirected SentinelFolder instead
        // of a value kept from an earlier test.
        SntlFile.UserRoot = null;
        // Each test starts from decimal Motorola TGIDs and AFS EDACS TGIDs, which
        // GuiTgidFormatsChangeWhatTheListShows depends on.
        Database.MotTgidFormat = MotTgidFormat.Decimal;
        Database.EdcTgidFormat = EdcTgidFormat.Afs;
    }

    public void Dispose()
    {
        // A form closed by the test itself (as in the Exit test) is already disposed, and its
        // unsaved changes are left unsaved.
        if (form != null && !form.IsDisposed)
        {
            Database.Save();
            form.Dispose();
        }
        HomePatrol_Sentinel.Properties.Settings.Default.SentinelFolder = oldFolder;
        HomePatrol_Sentinel.Properties.Settings.Default.LastProfile = oldProfile;
        HomePatrol_Sentinel.Properties.Settings.Default.Save();
        SntlFile.UserRoot = null;
        // The master database is static, so the state added by Start would otherwise still be
        // listed when the next test starts.
        Database.MasterDatabase.StateList.Clear();
        FileLib.ForceDeleteDirectory(dir);
    }

    // ---------------------------------------------------------------- helpers

    private static void Pump(Func<bool> until, int ms = 10000)
    {
        // Spins the message loop in 5 ms steps until the condition holds or the time runs out; a
        // timeout returns silently and the asserts that follow report the failure.
        Stopwatch sw = Stopwatch.StartNew();
        while (!until() && sw.ElapsedMilliseconds < ms)
        {
            Application.DoEvents();
            Thread.Sleep(5);
        }
    }

    /// <summary>
    /// Finds an instance method by name and argument count, starting at the runtime type and moving
    /// up through base types, so a private handler declared on MainForm or on a base class can be
    /// reached.
    /// </summary>
    private static object Call(object target, string name, params object[] args)
    {
        MethodInfo m = null;
        // The loop stops at the first type that declares a match, so the method must exist
        // somewhere in the chain.
        for (Type t = target.GetType(); m == null; t = t.BaseType)
        {
            m = t.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly)
                .FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args.Length);
        }
        // The reflection wrapper is removed so a test sees the handler's own exception type.
        try { return m.Invoke(target, args); }
        catch (TargetInvocationException e) { throw e.InnerException; }
    }

    /// <summary>
    /// Reads a field by name, searching the runtime type and then its base types; this reaches both
    /// the form's designer fields and Mono's private ListView internals.
    /// </summary>
    private static T Field<T>(object target, string name)
    {
        FieldInfo f = null;
        for (Type t = target.GetType(); f == null; t = t.BaseType)
        {
            f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
        }
        return (T)f.GetValue(target);
    }

    private TreeView Tree { get { return Field<TreeView>(form, "MainTreeView"); } }
    private ListView List { get { return Field<ListView>(form, "MainListView"); } }

    /// <summary>
    /// Answers the next visible form of type T (a dialog or a message box) from inside its own
    /// message loop. Under Mono without a window manager the focus does not come back to the main
    /// window's tree or list when the dialog closes, and the program must not need it to.
    /// </summary>
    private System.Windows.Forms.Timer Answer<T>(Action<T> answer) where T : Form
    {
        return Answer(f => f is T, f => answer((T)f));
    }

    private System.Windows.Forms.Timer Answer(Func<Form, bool> match, Action<Form> answer)
    {
        // A WinForms timer ticks on the UI thread, so it keeps firing inside the nested message
        // loop of a modal dialog opened by the code under test.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 50;
        timer.Tick += (s, e) =>
        {
            // Only visible forms are matched, so a dialog still being constructed or already
            // hidden is not answered.
            Form found = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
            if (found != null)
            {
                // Stopped and disposed before the answer runs, so each Answer acts on exactly one
                // form even if the answer itself opens another dialog.
                timer.Stop();
                timer.Dispose();
                answer(found);
            }
        };
        timer.Start();
        // Returned so a caller can dispose it to cancel an answer that was never needed.
        return timer;
    }

    private void AnswerMessageBox(DialogResult result)
    {
        // Message boxes are recognized by their type name; setting DialogResult on a modal form
        // closes it with that result.
        Answer(f => f.GetType().FullName.Contains("MessageBox"), f => f.DialogResult = result);
    }

    /// <summary>
    /// A small full database held in memory: state Alpha with counties North and South, a
    /// conventional system of North, a Motorola trunk and an EDACS trunk covering the state, and
    /// a system listed for no area.
    /// </summary>
    private static StateDb MakeState()
    {
        // Ids are read from text of the form Name=number; the county ids 11 and 12 and the state
        // id 1 are what the area records below refer to.
        StateDb state = new StateDb();
        state.MyId.FromHpdb("StateId=1");
        state.NameTag.FromHpdb("Alpha");
        foreach (string[] c in new[] { new[] { "CountyId=11", "North" }, new[] { "CountyId=12", "South" } })
        {
            CountyDb county = new CountyDb(state);
            county.MyId.FromHpdb(c[0]);
            county.NameTag.FromHpdb(c[1]);
            state.CountyList.Add(county);
        }

        hpdbConventional fire = new hpdbConventional(state);
        fire.MyId.FromHpdb("AgencyId=5");
        fire.NameTag.FromHpdb("North Fire");
        hpdbAreaCounty area = new hpdbAreaCounty(fire);
        area.AreaId.FromHpdb("CountyId=11");
        fire.AreaCountyList.Add(area);
        hpdbCGroup dispatch = new hpdbCGroup(fire);
        dispatch.NameTag.FromHpdb("Dispatch");
        fire.CGroupList.Add(dispatch);
        // Added out of order on purpose: the list shows Tac 2, Tac 1, Tac 3, which the sort test
        // then reorders.
        foreach (string name in new[] { "Tac 2", "Tac 1", "Tac 3" })
        {
            hpdbCFrequency freq = new hpdbCFrequency(dispatch);
            freq.NameTag.FromHpdb(name);
            dispatch.CFrequencyList.Add(freq);
        }
        state.hpdbSystemList.Add(fire);

        // Both trunks carry TGID 1234 in a group Police with channel Patrol, so the TGID-format
        // test can compare the same number in Motorola and EDACS form.
        state.hpdbSystemList.Add(MakeTrunk(state, "TrunkId=7", "State Radio", "Motorola", 1234));
        state.hpdbSystemList.Add(MakeTrunk(state, "TrunkId=8", "State Edacs", "Edacs", 1234));
        // This system has no area record, so it appears only at the state level of the tree.
        hpdbConventional nowhere = new hpdbConventional(state);
        nowhere.MyId.FromHpdb("AgencyId=6");
        nowhere.NameTag.FromHpdb("No Area");
        state.hpdbSystemList.Add(nowhere);
        return state;
    }

    private static hpdbTrunk MakeTrunk(StateDb state, string id, string name, string type, int tgid)
    {
        hpdbTrunk trunk = new hpdbTrunk(state);
        trunk.MyId.FromHpdb(id);
        trunk.NameTag.FromHpdb(name);
        trunk.SystemType.FromHpdb(type);
        hpdbAreaState area = new hpdbAreaState(trunk);
        area.AreaId.FromHpdb("StateId=1");
        trunk.AreaStateList.Add(area);
        hpdbTGroup police = new hpdbTGroup(trunk);
        police.NameTag.FromHpdb("Police");
        trunk.TGroupList.Add(police);
        hpdbTgid patrol = new hpdbTgid(police);
        patrol.NameTag.FromHpdb("Patrol");
        patrol.Tgid.Value = tgid;
        police.TgidList.Add(patrol);
        return trunk;
    }

    /// <summary>
    /// Starts the program's main window as Program.Main does and waits for the splash to end.
    /// The favorites lists "First" and "Second" exist; the full database is MakeState.
    /// </summary>
    private void Start()
    {
        Database.Setup();
        FaveConfig config = Database.FavoriteDatabase.FaveDbConfig;
        config.Load();
        // The two lists are saved to the catalogue before MainForm is created, so the window finds
        // them when it starts.
        config.AppendFavoriteList("First", true);
        config.AppendFavoriteList("Second", false);
        config.Save();

        form = new MainForm();
        form.Show();
        // The tree wrapper exists only once the window has finished its start, and the state must
        // not be added before that.
        Pump(() => Field<GuiTreeView>(form, "GuiTreeView") != null);
        // The master database file does not exist here; the in-memory state stands for it.
        Database.MasterDatabase.StateList.Add(MakeState());
        // Rebuilds the favorites part of the tree after the state was inserted.
        Field<GuiTreeView>(form, "GuiTreeView").AddFavoriteList();
        // The start is complete once the fade-in reaches full opacity and the splash form is gone.
        Pump(() => form.Opacity >= 1 && Field<SplashForm>(form, "Splash").IsDisposed);
    }

    /// <summary>
    /// Walks the tree by exact node text from the root; each node on the path is expanded, which
    /// makes the program fill in its children, so deeper names can be found.
    /// </summary>
    private TreeNode Node(params string[] path)
    {
        TreeNodeCollection nodes = Tree.Nodes;
        TreeNode node = null;
        foreach (string name in path)
        {
            // Throws if no node has the name, which fails the test at the step that went wrong.
            node = nodes.Cast<TreeNode>().First(n => n.Text == name);
            node.Expand();
            nodes = node.Nodes;
        }
        return node;
    }

    /// <summary>
    /// Selecting a node and focusing the tree is what makes the main window fill the list for that
    /// node.
    /// </summary>
    private void Select(params string[] path)
    {
        Tree.SelectedNode = Node(path);
        Tree.Focus();
        // Waits up to 2 seconds for focus; under Mono focus can arrive only after pending messages
        // are handled.
        Pump(() => Tree.Focused, 2000);
    }

    /// <summary>
    /// Clears the old selection and selects the given rows; with no rows the list is focused with
    /// nothing selected.
    /// </summary>
    private void FocusList(params int[] rows)
    {
        List.SelectedItems.Clear();
        foreach (int r in rows) List.Items[r].Selected = true;
        List.Focus();
        Pump(() => List.Focused, 2000);
    }

    /// <summary>
    /// A mouse button (WM_LBUTTONDOWN or WM_RBUTTONDOWN) pressed on a row of the list, delivered
    /// to the list's item area as Mono's X11 driver delivers it.
    /// </summary>
    private void Press(int message, int row)
    {
        // Mono's ListView takes item mouse input in this inner control, so the message goes there
        // instead of to the ListView itself.
        Control items = Field<Control>(List, "item_control");
        System.Drawing.Rectangle r = List.Items[row].Bounds;
        // The lParam packs y in the high word and x in the low word, aimed 10 pixels into the row
        // and at its vertical middle; a row at Y=20 with Height=16 gives (28 << 16) | 10. The
        // wParam 1 or 2 marks the left or right button as held.
        Call(items, "WndProc", Message.Create(items.Handle, message, (IntPtr)(message == 0x0201 ? 1 : 2), (IntPtr)(((r.Y + r.Height / 2) << 16) | (r.X + 10))));
        // No button-up message is sent, so the capture the button-down took is released here.
        items.Capture = false;
        Application.DoEvents();
    }

    /// <summary>
    /// A mouse button pressed on a tree node, delivered to the tree as Mono's X11 driver delivers
    /// it; the release of a left click is already waiting, as in a quick click.
    /// </summary>
    private void PressTree(int message, TreeNode node)
    {
        System.Drawing.Rectangle r = node.Bounds;
        IntPtr at = (IntPtr)(((r.Y + r.Height / 2) << 16) | (r.X + 5));
        if (message == 0x0201)
        {
            // The left button-up is posted to run after the button-down, so a nested loop started
            // by the down still sees it as a quick click.
            Tree.BeginInvoke((Action)(() => Call(Tree, "WndProc", Message.Create(Tree.Handle, 0x0202, IntPtr.Zero, at))));
        }
        // The node is hit 5 pixels inside its left edge at its vertical middle.
        Call(Tree, "WndProc", Message.Create(Tree.Handle, message, (IntPtr)(message == 0x0201 ? 1 : 2), at));
        Tree.Capture = false;
        Application.DoEvents();
    }

    /// <summary>
    /// Row texts in display order, used to check both content and sorting.
    /// </summary>
    private string[] Rows()
    {
        return List.Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
    }

    /// <summary>
    /// Finds the column by its header text and the row by its first-column text; both must exist.
    /// </summary>
    private string Cell(string row, string column)
    {
        int c = List.Columns.Cast<ColumnHeader>().First(h => h.Text == column).Index;
        return List.Items.Cast<ListViewItem>().First(i => i.Text == row).SubItems[c].Text;
    }

    /// <summary>
    /// Calls a menu or button handler as the designer wires it, with the form as sender unless a
    /// menu item is given.
    /// </summary>
    private void Click(string handler, object sender = null)
    {
        Call(form, handler, sender ?? form, EventArgs.Empty);
        Application.DoEvents();
    }

    // ---------------------------------------------------------------- start

    [Fact]
    public void GuiStartShowsTreeTitleAndFillsListOnSelect()
    {
        Start();

        Assert.True(form.Visible);
        // The root shows exactly the two top nodes, and the title carries the profile name
        // Default.
        Assert.Equal(new[] { "Full Database", "Favorites Lists" }, Tree.Nodes.Cast<TreeNode>().Select(n => n.Text));
        Assert.Equal("UBCD3600XLT Sentinel : Default", form.Text);

        // A state reads its counties and statewide systems when expanded; a county its systems.
        Assert.Equal(new[] { "North", "South", "State Radio", "State Edacs", "No Area" },
            Node("Full Database", "Alpha").Nodes.Cast<TreeNode>().Select(n => n.Text));
        Assert.Equal(new[] { "North Fire" }, Node("Full Database", "Alpha", "North").Nodes.Cast<TreeNode>().Select(n => n.Text));
        Assert.Empty(Node("Full Database", "Alpha", "South").Nodes);

        // Dispatch's three channels are listed in the order they were added.
        Select("Full Database", "Alpha", "North", "North Fire", "Dispatch");
        Assert.True(List.Visible);
        Assert.Equal(new[] { "Tac 2", "Tac 1", "Tac 3" }, Rows());

        Select("Favorites Lists");
        Assert.Equal(new[] { "First", "Second" }, Rows());

        // The rebuild after the editor, Sort or Import drops the rows of the cleared database.
        Call(form, "Initialize");
        // Initialize clears the list; the rows come back only after the tree is selected again.
        Assert.Empty(Rows());
        Select("Favorites Lists");
        // After the rebuild each row's Tag must be the current catalogue entry, not an object from
        // before.
        Assert.Same(Database.FavoriteDatabase.FaveDbConfig.FaveListArrary.List[1], List.Items[1].Tag);
    }

    // ---------------------------------------------------------------- file

    [Fact]
    public void GuiFileNewCreatesTheProfileAndShowsItsName()
    {
        Start();
        NewProfileForm dialog = null;
        // The message-box answer is scheduled before the first button click, because that click
        // blocks in the box's modal loop until the timer closes it.
        Answer<NewProfileForm>(f =>
        {
            // A refused empty name leaves a message box owned by the dialog, which must not be
            // left to the finalizer (under Mono that ends the program).
            dialog = f;
            AnswerMessageBox(DialogResult.OK);
            Call(f, "button1_Click", f, EventArgs.Empty);
            f.FileNameTextBox.Text = "Trip";
            Call(f, "button1_Click", f, EventArgs.Empty);
        });
        Click("newToolStripMenuItem_Click");
        // Closing the dialog must also dispose it, together with the message box it owned.
        Assert.True(dialog.IsDisposed);

        Assert.Equal("Trip", Database.ProfileDatabase.ProfileName);
        Assert.True(File.Exists(Path.Combine(dir, "Profile", "Trip", "profile.cfg")));
        Assert.Equal("UBCD3600XLT Sentinel : Trip", form.Text);
    }

    [Fact]
    public void GuiFileOpenSwitchesToTheChosenProfile()
    {
        Start();
        // A second profile is made and Default reopened, so the Open dialog has a different
        // profile to switch to.
        Database.ProfileDatabase.CreateNew("Other");
        Database.ProfileDatabase.Open("Default");
        // The handlers on the profile dialog are reached the same way as the main window's.
        Answer<SelectProfileForm>(f => { Field<ListBox>(f, "ListBox").SelectedItem = "Other"; Call(f, "Ok_Button_Click", f, EventArgs.Empty); });
        Click("openToolStripMenuItem_Click");

        Assert.Equal("Other", Database.ProfileDatabase.ProfileName);
        Assert.Equal("UBCD3600XLT Sentinel : Other", form.Text);
    }

    [Fact]
    public void GuiFileSaveWritesChangesAndClearsTheUpdatedMark()
    {
        Start();
        Select("Full Database", "Alpha", "North", "North Fire");
        Click("SetAvoidToolStripButton_Click");
        // The title's updated mark is set by the form's timer, called directly here instead of
        // waiting for it.
        Click("timer1_Tick");
        Assert.EndsWith("(updated)", form.Text);

        Click("saveToolStripMenuItem_Click");

        // Saving must clear the modified state and drop the mark from the title.
        Assert.False(Database.IsModified());
        Assert.Equal("UBCD3600XLT Sentinel : Default", form.Text);
        // The avoided system's id is written to the profile's avoid file below HPDB.
        Assert.Contains("AgencyId=5", File.ReadAllText(Path.Combine(dir, "Profile", "Default", "HPDB", "s_000001.avd")));
    }

    [Fact]
    public void GuiFileSaveAsCopiesTheProfileUnderTheNewName()
    {
        Start();
        Select("Full Database", "Alpha", "North", "North Fire");
        Click("SetAvoidToolStripButton_Click");
        // Save As opens the profile picker, and its Create button opens a name dialog; the second
        // answer is scheduled inside the first, before Create is clicked.
        Answer<SelectProfileForm>(f =>
        {
            Answer<NewProfileForm>(n => { n.FileNameTextBox.Text = "Copy"; Call(n, "button1_Click", n, EventArgs.Empty); });
            Call(f, "CreateButton_Click", f, EventArgs.Empty);
        });
        Click("saveAsToolStripMenuItem_Click");

        Assert.Equal("Copy", Database.ProfileDatabase.ProfileName);
        Assert.Equal("UBCD3600XLT Sentinel : Copy", form.Text);
        Assert.True(File.Exists(Path.Combine(dir, "Profile", "Copy", "profile.cfg")));
        // The avoid set before Save As is copied with the profile, not lost.
        Assert.True(File.Exists(Path.Combine(dir, "Profile", "Copy", "HPDB", "s_000001.avd")));
    }

    [Fact]
    public void GuiFileExitAsksToSaveAndCancelKeepsTheWindow()
    {
        Start();
        Select("Full Database", "Alpha", "North", "North Fire");
        Click("SetAvoidToolStripButton_Click");

        // Cancel on the save question must keep the window open and visible.
        AnswerMessageBox(DialogResult.Cancel);
        Click("exitToolStripMenuItem_Click");
        Assert.False(form.IsDisposed);
        Assert.True(form.Visible);

        // No closes the window without saving, so the change stays unsaved in the database.
        AnswerMessageBox(DialogResult.No);
        Click("exitToolStripMenuItem_Click");
        Assert.True(form.IsDisposed);
        Assert.True(Database.IsModified());
    }

    // ---------------------------------------------------------------- favorites lists

    private string[] Children(params string[] path)
    {
        // Node texts below a tree path, expanding the path on the way.
        return Node(path).Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
    }

    /// <summary>
    /// Answers the favorites-list name dialog by typing a name and pressing its OK button.
    /// </summary>
    private void AnswerName(string name)
    {
        Answer<NewFaveFileForm>(f => { f.FileNameTextBox.Text = name; Call(f, "button1_Click", f, EventArgs.Empty); });
    }

    /// <summary>
    /// Answers the list picker by choosing an existing list by name and confirming.
    /// </summary>
    private void AnswerFavoritesList(string name)
    {
        Answer<SelectFavoritesForm>(f =>
        {
            Field<ListBox>(f, "Favorites_ListBox").SelectedItem = name;
            Call(f, "OK_Button_Click", f, EventArgs.Empty);
        });
    }

    [Fact]
    public void GuiFavoritesListCreateShowsTheNewListInTreeAndList()
    {
        // Right after the start, before any node is selected, no failure is reported.
        Start();
        bool failed = false;
        // Any message box during the first create counts as a failure and is closed so the test
        // goes on.
        System.Windows.Forms.Timer failure = Answer(f => f.GetType().FullName.Contains("MessageBox"), f => { failed = true; f.DialogResult = DialogResult.OK; });
        AnswerName("Third");
        Click("NewFavoriteListTtoolStripButton_Click");
        // Disposed after the first create, so the message-box watch cannot catch a box opened
        // later.
        failure.Dispose();
        Assert.False(failed);
        Select("Favorites Lists");
        AnswerName("Fourth");
        Click("NewFavoriteListTtoolStripButton_Click");

        Assert.Equal(new[] { "First", "Second", "Third", "Fourth" }, Children("Favorites Lists"));
        Assert.Equal(new[] { "First", "Second", "Third", "Fourth" }, Rows());
        Assert.NotNull(Database.FavoriteDatabase.FaveDbConfig.GetEntry("Third"));
    }

    [Fact]
    public void GuiFavoritesListCopyAddsTheCopyWithTheSameContents()
    {
        Start();
        Select("Full Database", "Alpha", "North", "North Fire");
        AnswerFavoritesList("First");
        Click("AddFavoriteToolStripButton_Click");
        // The appended system is saved before copying, and the copy is expected to carry it.
        Database.Save();

        Select("Favorites Lists", "First");
        AnswerName("First Copy");
        // The selected list node is the source of the copy; the new name comes from the name
        // dialog.
        Click("CopyFavoriteListToolStripButton_Click");

        Assert.Equal(new[] { "First", "Second", "First Copy" }, Children("Favorites Lists"));
        Assert.Equal(new[] { "North Fire" }, Children("Favorites Lists", "First Copy"));
    }

    [Fact]
    public void GuiFavoritesListRenameChangesNodeAndCatalogue()
    {
        Start();
        Select("Favorites Lists", "Second");
        AnswerName("Renamed");
        Click("RenameFavoriteListToolStripButton_Click");

        Assert.Equal(new[] { "First", "Renamed" }, Children("Favorites Lists"));
        Assert.NotNull(Database.FavoriteDatabase.FaveDbConfig.GetEntry("Renamed"));
        Assert.Null(Database.FavoriteDatabase.FaveDbConfig.GetEntry("Second"));
    }

    [Fact]
    public void GuiFavoritesListDeleteFromTreeAndFromList()
    {
        Start();
        Select("Favorites Lists", "Second");
        // Removing asks for confirmation, answered OK.
        AnswerMessageBox(DialogResult.OK);
        Click("RemoveFavoriteToolStripButton_Click");
        Assert.Equal(new[] { "First" }, Children("Favorites Lists"));

        Select("Favorites Lists");
        // With the tree on the catalogue node, row 0 is the list First, so the second removal
        // empties the catalogue.
        FocusList(0);
        AnswerMessageBox(DialogResult.OK);
        Click("RemoveFavoriteToolStripButton_Click");
        Assert.Empty(Children("Favorites Lists"));
        Assert.Empty(Rows());
        Assert.Empty(Database.FavoriteDatabase.FaveDbConfig.FaveListArrary.List);
    }

    [Fact]
    public void GuiAppendToFavoritesListFromTreeAndFromList()
    {
        Start();
        Select("Full Database", "Alpha", "North", "North Fire");
        AnswerFavoritesList("First");
        Click("AddFavoriteToolStripButton_Click");
        Assert.Equal(new[] { "North Fire" }, Children("Favorites Lists", "First"));
        Assert.Equal(new[] { "Dispatch" }, Children("Favorites Lists", "First", "North Fire"));

        Select("Full Database", "Alpha", "State Radio", "Police");
        FocusList(0);
        AnswerFavoritesList("Second");
        Click("AddFavoriteToolStripButton_Click");
        Assert.Equal(new[] { "State Radio" }, Children("Favorites Lists", "Second"));
        Select("Favorites Lists", "Second", "State Radio", "Police");
        Assert.Equal(new[] { "Patrol" }, Rows());
    }

    [Fact]
    public void GuiRemoveFromFavoritesListInListAndTree()
    {
        Start();
        Select("Full Database", "Alpha", "North", "North Fire");
        AnswerFavoritesList("First");
        Click("AddFavoriteToolStripButton_Click");

        Select("Favorites Lists", "First", "North Fire", "Dispatch");
        // Row 1 is Tac 1, the middle channel.
        FocusList(1);
        AnswerMessageBox(DialogResult.OK);
        Click("RemoveFavoriteToolStripButton_Click");
        // The row goes from the list and from the favorites list behind it, which keeps 2 of its 3
        // channels.
        Assert.Equal(new[] { "Tac 2", "Tac 3" }, Rows());
        FavoriteRoot first = Database.FavoriteDatabase.GetFavoriteLits("First");
        Assert.Equal(2, ((flConventional)first.flSystemList[0]).CGroupList[0].CFrequencyList.Count);

        Select("Favorites Lists", "First", "North Fire", "Dispatch");
        AnswerMessageBox(DialogResult.OK);
        // With the tree focused on Dispatch the whole group is removed, not a single channel.
        Click("RemoveFavoriteToolStripButton_Click");
        Assert.Empty(Children("Favorites Lists", "First", "North Fire"));
        Assert.Empty(((flConventional)first.flSystemList[0]).CGroupList);
    }

    // ---------------------------------------------------------------- avoids

    [Fact]
    public void GuiSetAndClearAvoidInListAndTree()
    {
        Start();
        Select("Full Database", "Alpha", "North", "North Fire", "Dispatch");
        // Rows 0 and 2 are Tac 2 and Tac 3; Tac 1 stays unselected and not avoided.
        FocusList(0, 2);
        Click("SetAvoidToolStripButton_Click");
        Assert.Equal(new[] { "Avoid", "-", "Avoid" }, new[] { "Tac 2", "Tac 1", "Tac 3" }.Select(r => Cell(r, "Avoid")));
        Click("ClrAvoidToolStripButton_Click");
        Assert.Equal(new[] { "-", "-", "-" }, new[] { "Tac 2", "Tac 1", "Tac 3" }.Select(r => Cell(r, "Avoid")));

        Select("Full Database", "Alpha", "North", "North Fire");
        Click("SetAvoidToolStripButton_Click");
        // On a tree node the avoid goes to the system itself and grays its node; clearing restores
        // the color.
        Assert.True(((SntlDB_Node)Tree.SelectedNode.Tag).IsAvoid());
        Assert.Equal(System.Drawing.Color.Gray, Tree.SelectedNode.ForeColor);
        Click("ClrAvoidToolStripButton_Click");
        Assert.False(((SntlDB_Node)Tree.SelectedNode.Tag).IsAvoid());
        Assert.NotEqual(System.Drawing.Color.Gray, Tree.SelectedNode.ForeColor);
    }

    [Fact]
    public void GuiReviewAvoidsShowsAvoidsAndClearsThem()
    {
        Start();
        Select("Full Database", "Alpha", "North", "North Fire", "Dispatch");
        FocusList(1);
        Click("SetAvoidToolStripButton_Click");

        Select("Full Database", "Alpha", "North", "North Fire");
        string[] shown = null;
        Answer<ReviewAvoidForm>(f =>
        {
            // The review tree lists the avoided channel under its system and group, three levels
            // deep.
            TreeView avoids = Field<TreeView>(f, "Avoid_TreeView");
            TreeNode system = avoids.Nodes[0];
            shown = new[] { system.Text, system.Nodes[0].Text, system.Nodes[0].Nodes[0].Text };
            // Clearing all avoids from the review dialog also clears the channel's mark in the
            // main list.
            Call(f, "ClearAllAvoid_Button_Click", f, EventArgs.Empty);
            f.Close();
        });
        Click("ReviewAvoidToolStripButton_Click");

        Assert.Equal(new[] { "North Fire", "Dispatch", "Tac 1" }, shown);
        Select("Full Database", "Alpha", "North", "North Fire", "Dispatch");
        Assert.Equal("-", Cell("Tac 1", "Avoid"));
    }

    // ---------------------------------------------------------------- monitor / download

    [Fact]
    public void GuiMonitorAndDownloadOnOff()
    {
        Start();
        Select("Favorites Lists");
        // The catalogue entry is read directly so the flags can be checked beside the list cells.
        pf_FaveList second = Database.FavoriteDatabase.FaveDbConfig.GetEntry("Second");
        Assert.False(second.Monitor);
        Assert.False(second.Download);

        // A left click on a row, a click on the tree, then a right click on the other row: the
        // menus act on the right-clicked row.
        Press(0x0201, 0);
        Select("Favorites Lists");
        Press(0x0204, 1);
        // The drop-down's opening handler runs first, as it would when the menu is shown, so the
        // menu refers to the right-clicked row Second and not the row clicked earlier.
        Call(form, "monitorFavoritesListToolStripMenuItem_DropDownOpening", form, EventArgs.Empty);
        Call(form, "onoff_monitorFavoritesList_Click", Field<ToolStripMenuItem>(form, "on_monitorFavoritesListToolStripMenuItem"), EventArgs.Empty);
        // Turning monitor on also turns download on, and both list cells show the new values.
        Assert.True(second.Monitor);
        Assert.True(second.Download);
        Assert.Equal(second.flMonitor.ToString(), Cell("Second", "Monitor"));
        Assert.Equal(second.DL_FList.ToString(), Cell("Second", "Download"));

        // Turning download off also turns monitor off.
        Call(form, "onoffFavorites_ToolStripMenuItem_Click", Field<ToolStripMenuItem>(form, "offToolStripMenuItem2"), EventArgs.Empty);
        Assert.False(second.Download);
        Assert.False(second.Monitor);
        Assert.Equal(second.DL_FList.ToString(), Cell("Second", "Download"));

        Select("Favorites Lists", "Second");
        // The same menus act on the selected tree node when the tree has focus.
        Call(form, "onoffFavorites_ToolStripMenuItem_Click", Field<ToolStripMenuItem>(form, "onToolStripMenuItem2"), EventArgs.Empty);
        Assert.True(second.Download);
        Call(form, "onoff_monitorFavoritesList_Click", Field<ToolStripMenuItem>(form, "off_monitorFavoritesListToolStripMenuItem"), EventArgs.Empty);
        Assert.False(second.Monitor);
    }

    [Fact]
    public void GuiClicksOnTheTreeAfterTheRenameBoxActOnTheClickedNode()
    {
        Start();
        Select("Full Database", "Alpha", "North", "North Fire");
        AnswerFavoritesList("First");
        Click("AddFavoriteToolStripButton_Click");

        // The rename box on a channel, then a right click on another list: the menus act on it.
        Select("Favorites Lists", "First", "North Fire", "Dispatch");
        FocusList(0);
        // Opens the rename box on a channel before clicking elsewhere.
        List.Items[0].BeginEdit();
        // A right click on another tree node must take focus from the open rename box, so the menu
        // acts on that node.
        PressTree(0x0204, Node("Favorites Lists", "Second"));
        Assert.True(Tree.Focused);
        Call(form, "onoff_monitorFavoritesList_Click", Field<ToolStripMenuItem>(form, "on_monitorFavoritesListToolStripMenuItem"), EventArgs.Empty);
        Assert.True(Database.FavoriteDatabase.FaveDbConfig.GetEntry("Second").Monitor);

        // The rename box again, then a left click on another node: its rows are shown.
        Select("Favorites Lists", "First", "North Fire", "Dispatch");
        FocusList(0);
        List.Items[0].BeginEdit();
        // A left click on a node after the rename box must show that node's rows.
        PressTree(0x0201, Node("Favorites Lists"));
        Assert.Equal(new[] { "First", "Second" }, Rows());

        // A right click on the row already selected, after the tree: Select All selects all rows.
        Press(0x0201, 0);
        Select("Favorites Lists");
        Press(0x0204, 0);
        Assert.True(Field<ToolStripMenuItem>(form, "selectAllToolStripMenuItem").Enabled);
        Click("selectAllToolStripMenuItem_Click");
        Assert.Equal(2, List.SelectedItems.Count);

        // A right click on a channel row already selected opens no rename box, so the menus act
        // on the rows; a second left click on it still opens the rename box.
        Select("Favorites Lists", "First", "North Fire", "Dispatch");
        // The row is first selected by a left click, then right-clicked while selected.
        Press(0x0201, 0);
        Press(0x0204, 0);
        Assert.True(List.Focused);
        Click("selectAllToolStripMenuItem_Click");
        Assert.Equal(3, List.SelectedItems.Count);
        // A second left click on the selected channel opens the rename box, which takes focus from
        // the list.
        Press(0x0201, 0);
        Assert.False(List.Focused);
    }

    // ---------------------------------------------------------------- list and tree editing

    [Fact]
    public void GuiSelectAllSelectsEveryRow()
    {
        Start();
        Select("Full Database", "Alpha", "North", "North Fire", "Dispatch");
        // With no row selected, Select All still selects every row of the list.
        FocusList();
        Click("selectAllToolStripMenuItem_Click");
        Assert.Equal(3, List.SelectedItems.Count);
    }

    [Fact]
    public void GuiCollapseAllClosesEveryNode()
    {
        Start();
        TreeNode fire = Node("Full Database", "Alpha", "North", "North Fire");
        // Node expands each node on its path, so the system is open before Collapse All.
        Assert.True(fire.IsExpanded);
        Click("collapseAllToolStripMenuItem_Click");
        Assert.False(fire.IsExpanded);
        Assert.False(Tree.Nodes[0].IsExpanded);
        Assert.False(Tree.Nodes[1].IsExpanded);
    }

    [Fact]
    public void GuiRenameChannelInTheList()
    {
        Start();
        Select("Full Database", "Alpha", "North", "North Fire", "Dispatch");
        FocusList(0);
        // A channel of the full database may not be renamed: the edit is cancelled and label
        // editing turned off.
        LabelEditEventArgs master = new LabelEditEventArgs(0, "Engine 1");
        Call(form, "MainListView_BeforeLabelEdit", List, master);
        Assert.True(master.CancelEdit);
        // Under Mono a click on a selected row whose edit is cancelled ends the program.
        Assert.False(List.LabelEdit);

        Select("Full Database", "Alpha", "North", "North Fire");
        AnswerFavoritesList("First");
        Click("AddFavoriteToolStripButton_Click");
        Select("Favorites Lists", "First", "North Fire", "Dispatch");
        FocusList(0);
        // Label editing is on again for a channel of a favorites list.
        Assert.True(List.LabelEdit);
        LabelEditEventArgs edit = new LabelEditEventArgs(0, "Engine 1");
        Call(form, "MainListView_BeforeLabelEdit", List, edit);
        Assert.False(edit.CancelEdit);
        // The new name goes to both the row and the object in its Tag, and marks the database as
        // modified.
        Call(form, "MainListView_AfterLabelEdit", List, edit);

        Assert.Equal("Engine 1", List.Items[0].Text);
        Assert.Equal("Engine 1", List.Items[0].Tag.ToString());
        Assert.True(Database.IsModified());
    }

    [Fact]
    public void GuiShowBandPlanOpensTheP25PlanOfAP25StandardSite()
    {
        Start();
        // The last state is Alpha from Start, and index 1 of its systems is State Radio; a site is
        // added after it becomes a P25 Standard system.
        hpdbTrunk radio = (hpdbTrunk)Database.MasterDatabase.StateList.Last().hpdbSystemList[1];
        radio.SystemType.FromHpdb("P25Standard");
        hpdbSite site = new hpdbSite(radio);
        site.NameTag.FromHpdb("Hill Site");
        radio.SiteList.Add(site);
        Select("Full Database", "Alpha", "State Radio", "Hill Site");

        ViewBandPlanP25Form shown = null;
        // The using disposes the timer once the menu returns, so it cannot catch a later form if
        // no band plan was shown.
        using (Answer<ViewBandPlanP25Form>(f => { shown = f; f.Close(); }))
        {
            Click("showBandPlanToolStripMenuItem_Click");
        }
        Assert.NotNull(shown);
    }

    [Fact]
    public void GuiSortByColumnOrdersTheRows()
    {
        Start();
        Select("Full Database", "Alpha", "North", "North Fire", "Dispatch");
        // The first click on column 0 gives Tac 3, Tac 2, Tac 1; a second click on the same column
        // reverses it.
        Call(form, "MainListView_ColumnClick", List, new ColumnClickEventArgs(0));
        Assert.Equal(new[] { "Tac 3", "Tac 2", "Tac 1" }, Rows());
        Call(form, "MainListView_ColumnClick", List, new ColumnClickEventArgs(0));
        Assert.Equal(new[] { "Tac 1", "Tac 2", "Tac 3" }, Rows());
    }

    // ---------------------------------------------------------------- view

    [Fact]
    public void GuiTgidFormatsChangeWhatTheListShows()
    {
        Start();
        Select("Full Database", "Alpha", "State Radio", "Police");
        Assert.Equal("1234", Cell("Patrol", "TGID"));
        // In hex 1234 is 4D2: 4×256 + 13×16 + 2 = 1024 + 208 + 2.
        Click("hexDecimalToolStripMenuItem_Click");
        Assert.Equal("4D2", Cell("Patrol", "TGID"));
        Click("decimalToolStripMenuItem_Click");
        Assert.Equal("1234", Cell("Patrol", "TGID"));

        Select("Full Database", "Alpha", "State Edacs", "Police");
        // The AFS text is kept and compared after switching back, so the test does not depend on
        // its exact form.
        string afs = Cell("Patrol", "TGID");
        Assert.Contains("-", afs);
        Click("decimalFormatToolStripMenuItem_Click");
        Assert.Equal("1234", Cell("Patrol", "TGID"));
        Click("afsFormatToolStripMenuItem_Click");
        Assert.Equal(afs, Cell("Patrol", "TGID"));
    }

    // ---------------------------------------------------------------- progress box

    [Fact]
    public void GuiProgressBoxRunsTheWorkAndClosesWithItsResult()
    {
        // Runs without Start; only the database setup is needed for the move form.
        Database.Setup();
        string source = Path.Combine(dir, "old");
        Directory.CreateDirectory(Path.Combine(source, "Profile", "P"));
        File.WriteAllText(Path.Combine(source, "Profile", "P", "profile.cfg"), "x");

        // A destination below a file fails: the failure message is shown and the result is Abort.
        File.WriteAllText(Path.Combine(dir, "file"), "");
        // The destination lies below a plain file, so its folder cannot be created.
        MoveSntlRootForm failing = new MoveSntlRootForm(source, Path.Combine(dir, "file", "new"));
        bool shown = false;
        Answer(f => f.GetType().FullName.Contains("MessageBox"), f => { shown = true; f.DialogResult = DialogResult.OK; });
        failing.Show();
        // The form is shown non-modally, so the test pumps until it hides itself after the work
        // ends.
        Pump(() => !failing.Visible);
        Assert.Equal(DialogResult.Abort, failing.DialogResult);
        Assert.True(shown);
    }
}
