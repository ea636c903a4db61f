/*
 * Tests for the discovery and activity log viewers. Each test gets its own temp copy of the stub
 * card and a fresh user folder. Imports run through the same store dialog and import form the
 * viewers use, so the test can then check both the files on disk and the viewers' private tree and
 * list controls, reached by reflection. Any modal dialog the code raises is answered by
 * LogsDialogAnswerer's timer on the test thread. SntlFile roots and Database formats are static,
 * so each test sets the roots again, and the format test restores the formats it changes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using HomePatrol_Sentinel;
using Xunit;

/// <summary>
/// Discovery Log Viewer and Activity Log Viewer jobs, against a temp copy of stubs/card.
/// Dialogs the program shows modally are answered by LogsDialogAnswerer on the test thread.
/// </summary>
public class LogsTests : IDisposable
{
    /// <summary>
    /// A unique folder per test instance; "N" gives 32 hex digits with no hyphens, so paths from
    /// different tests never collide.
    /// </summary>
    private readonly string dir = Path.Combine(Path.GetTempPath(), "logs_" + Guid.NewGuid().ToString("N"));
    private readonly string card;

    public LogsTests()
    {
        string root = AppDomain.CurrentDomain.BaseDirectory;
        // Walks up from the output folder until stubs/card is found. There is no other stop
        // condition, so the stubs folder must exist somewhere above the build output.
        while (!Directory.Exists(Path.Combine(root, "stubs", "card")))
        {
            // BaseDirectory ends with a separator, and GetDirectoryName of "a\b\" returns "a\b"
            // itself. Trimming first makes each step go up one real level.
            root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
        }
        // Tests that move sessions empty the card, so they must work on this copy and not on the
        // stubs.
        CopyDir(Path.Combine(root, "stubs", "card"), Path.Combine(dir, "card"));
        card = Path.Combine(dir, "card", Model.sdRoot);

        // The user root is changed before CreateUserDir so the user folders are created inside the
        // temp folder. TargetRoot points the import code at the copied card.
        SntlFile.ChangeUserRoot(Path.Combine(dir, "user"));
        SntlFile.TargetRoot = card;
        SntlFile.CreateUserDir();
    }

    /// <summary>
    /// xUnit calls this after every test, removing both the card copy and the user folders.
    /// </summary>
    public void Dispose() { FileLib.ForceDeleteDirectory(dir); }

    private static void CopyDir(string src, string dst)
    {
        Directory.CreateDirectory(dst);
        // Plain File.Copy without overwrite works here because every destination folder is new.
        foreach (string f in Directory.GetFiles(src)) File.Copy(f, Path.Combine(dst, Path.GetFileName(f)));
        foreach (string d in Directory.GetDirectories(src)) CopyDir(d, Path.Combine(dst, Path.GetFileName(d)));
    }

    // card sessions as "Conventional/Conv_0001"
    private List<string> CardSessions()
    {
        // Reads the sessions still on the card at call time, so callers take this list before an
        // import that moves them away. Both type folders must exist, or GetDirectories throws.
        var list = new List<string>();
        foreach (string type in new[] { "Conventional", "Trunk" })
            foreach (string d in Directory.GetDirectories(Path.Combine(card, "discovery", type)))
                list.Add(type + "/" + Path.GetFileName(d));
        Assert.NotEmpty(list);
        return list;
    }

    /// <summary>
    /// Reads a private instance field by name. A misspelled name makes GetField return null and the
    /// call fail.
    /// </summary>
    private static T Get<T>(object o, string field) =>
        (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

    private static object Call(object o, string method, params object[] args)
    {
        // DeclaredOnly finds only methods declared on that exact type, so the loop climbs base
        // types until one declares the handler.
        Type t = o.GetType();
        while (t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly) == null) t = t.BaseType;
        return t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly).Invoke(o, args);
    }

    /// <summary>
    /// What the viewers do after the two dialogs: the store dialog's answer goes to the import form.
    /// </summary>
    private static SelectStoreDirForm StoreDialog(SelectStoreDirForm form, string name, bool move)
    {
        // Fills the dialog's controls and calls its OK handler directly, without showing it. The
        // handler's outcome is then read back from DialogResult, FolderName and OptionMove.
        form.FolderName_ComboBox.Text = name;
        form.Move_CheckBox.Checked = move;
        Call(form, "Ok_Button_Click", null, EventArgs.Empty);
        return form;
    }

    private static string RunImport(ProgressBox form)
    {
        // Runs the import's work method synchronously on the test thread, with a worker that is
        // never started. A null Result means success; otherwise Result holds the message text,
        // such as "Discovery log is nothing.".
        Call(form, "Setup");
        var worker = new BackgroundWorker { WorkerReportsProgress = true, WorkerSupportsCancellation = true };
        var args = new DoWorkEventArgs(null);
        form.AsynchronizeMain(worker, args);
        form.Dispose();
        return args.Result as string;
    }

    private string ImportDiscovery(string collection, bool move)
    {
        // The source is the card's target root. The destination is the discovery log folder joined
        // to the chosen name by plain concatenation, the same way the viewers build it.
        SelectStoreDirForm ssdf = StoreDialog(new SelectStoreDirForm(), collection, move);
        Assert.Equal(DialogResult.OK, ssdf.DialogResult);
        return RunImport(new ImportDscvryLogHomePatrolForm(SntlFile.GetTargetRootDirName(),
            SntlFile.GetDiscoveryLogFolder() + ssdf.FolderName, ssdf.OptionMove));
    }

    private string ImportActivity(string collection, bool move)
    {
        // For activity logs, the dialog is built with the activity folder, and the source is the
        // card's activity_log folder.
        SelectStoreDirForm ssdf = StoreDialog(new SelectStoreDirForm(SntlFile.GetActivityLogFolder()), collection, move);
        Assert.Equal(DialogResult.OK, ssdf.DialogResult);
        return RunImport(new ImportActivityLogHomePatrolForm(Path.Combine(card, "activity_log"),
            SntlFile.GetActivityLogFolder() + ssdf.FolderName, ssdf.OptionMove));
    }

    /// <summary>
    /// Session is "Type/Name". Windows accepts the forward slash inside the combined path.
    /// </summary>
    private string Stored(string collection, string session) =>
        Path.Combine(SntlFile.GetDiscoveryLogFolder(), collection, session);

    /// <summary>
    /// For example, a summary.log with three lines starting "Summary_" means three rows are
    /// expected in the list.
    /// </summary>
    private static int Lines(string file, string prefix) =>
        File.ReadAllLines(file).Count(l => l.StartsWith(prefix));

    /// <summary>
    /// Flattens every cell of every row, including each item's first-column text, into one string
    /// joined by '|'. Tests split it back so they can look for exact cell values.
    /// </summary>
    private static string Cells(ListView list) =>
        string.Join("|", list.Items.Cast<ListViewItem>().SelectMany(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>()).Select(s => s.Text));

    /// <summary>
    /// Single fails when no node or several nodes have the text, so duplicate node names also fail
    /// the test.
    /// </summary>
    private static TreeNode Node(TreeNodeCollection nodes, string text) =>
        nodes.Cast<TreeNode>().Single(n => n.Text == text);

    [Theory]
    [InlineData("C67.0", "C67.0", "CTCSS 67.0Hz")]
    [InlineData("293", "N293", "NAC 293")]
    [InlineData("", "None", "None")]
    public void LogsRecordingFolderNamesTheAudioOptionAsTheChannelItemsDo(string code, string folder, string shown)
    {
        // The option is built with a null argument; only the code string given to FromHpdb decides
        // both outputs. An empty code gives "None" for both.
        dclvAudioOptionItem option = new dclvAudioOptionItem(null);
        option.FromHpdb(code);
        Assert.Equal(folder, option.ToFolderName());
        Assert.Equal(shown, option.ToString());
    }

    [Fact]
    public void LogsDiscovery_ImportCopiesThenMovesSessionsOffTheCard()
    {
        // Taken before any import, because the second import moves these sessions off the card.
        List<string> sessions = CardSessions();
        Assert.Null(ImportDiscovery("Copied", false));
        foreach (string s in sessions)
        {
            Assert.True(File.Exists(Path.Combine(Stored("Copied", s), "summary.log")), s);
            Assert.True(Directory.Exists(Path.Combine(card, "discovery", s)), s);
        }
        // Recordings are copied along with the logs, checked here on the first session only.
        Assert.NotEmpty(Directory.GetFiles(Stored("Copied", sessions[0]), "*.wav", SearchOption.AllDirectories));

        Assert.Null(ImportDiscovery("Moved", true));
        foreach (string s in sessions)
        {
            Assert.True(File.Exists(Path.Combine(Stored("Moved", s), "detail.log")), s);
            Assert.False(Directory.Exists(Path.Combine(card, "discovery", s)), s);
        }
        // nothing left on the card: the import reports it
        Assert.Equal("Discovery log is nothing.", ImportDiscovery("Empty", false));
    }

    [Fact]
    public void LogsDiscovery_ImportIntoExistingCollectionAsksBeforeReplacing()
    {
        // Only the first session is edited. The second import into the same collection must hit
        // the replace prompt for it.
        string session = CardSessions()[0];
        Assert.Null(ImportDiscovery("Coll", false));
        string summary = Path.Combine(Stored("Coll", session), "summary.log");
        File.WriteAllText(summary, "edited");

        using (var answerer = new LogsDialogAnswerer(f => DialogResult.Yes))
        {
            Assert.Null(ImportDiscovery("Coll", false));
            Assert.Contains(nameof(DiscoveryLogReplaceConfirm), answerer.Seen);
        }
        // Answering Yes replaced the edited summary with the card's copy.
        Assert.Equal(File.ReadAllText(Path.Combine(card, "discovery", session, "summary.log")), File.ReadAllText(summary));

        // In move mode a skipped session stays on the card.
        using (new LogsDialogAnswerer(f => DialogResult.No))
            Assert.Null(ImportDiscovery("Coll", true));
        // A No answer in move mode leaves that session on the card instead of deleting it after
        // the copy.
        Assert.True(File.Exists(Path.Combine(card, "discovery", session, "summary.log")));
    }

    [Fact]
    public void LogsDiscovery_BrowseSessionSummaryAndDetail()
    {
        Assert.Null(ImportDiscovery("Browse", false));
        string session = CardSessions()[0];
        using (var viewer = new DiscoveryLogViewer())
        {
            // Showing the form creates its handles, so setting SelectedNode raises the tree's
            // selection events that fill the list.
            viewer.Show();
            TreeView tree = Get<TreeView>(viewer, "dclv_TreeView");
            ListView list = Get<ListView>(viewer, "dclv_listView");
            string[] parts = session.Split('/');
            // The tree is collection, then type folder, then session.
            TreeNode node = Node(Node(Node(tree.Nodes, "Browse").Nodes, parts[0]).Nodes, parts[1]);

            tree.SelectedNode = node;
            Assert.Equal(Lines(Path.Combine(Stored("Browse", session), "summary.log"), "Summary_"), list.Items.Count);
            // Choosing its category after the session keeps the session's summaries.
            tree.SelectedNode = node.Parent;
            tree.SelectedNode = node;
            Assert.Equal(Lines(Path.Combine(Stored("Browse", session), "summary.log"), "Summary_"), list.Items.Count);
            Assert.All(list.Items.Cast<ListViewItem>(), i => Assert.IsAssignableFrom<dclv_SummaryBase>(i.Tag));

            // Index 1 of the mode combo switches the list from summary rows to detail rows of the
            // same session.
            Get<ToolStripComboBox>(viewer, "ModeCombobox").SelectedIndex = 1;
            Assert.Equal(Lines(Path.Combine(Stored("Browse", session), "detail.log"), "Detail_"), list.Items.Count);
            Assert.All(list.Items.Cast<ListViewItem>(), i => Assert.IsAssignableFrom<dclv_DetailBase>(i.Tag));

            // A click on a detail row (with its recording) in the list enables Play.
            list.Focus();
            list.Items[0].Selected = true;
            // Lets the queued selection messages run before Play's state is checked.
            Application.DoEvents();
            Assert.True(Get<ToolStripButton>(viewer, "PlayButton").Enabled);
        }
    }

    [Fact]
    public void LogsDiscovery_TgidAndLocationFormatMenusRedrawTheList()
    {
        Assert.Null(ImportDiscovery("Fmt", false));
        // Saved here and restored in finally, because the menu handlers change these static
        // formats for every later test.
        MotTgidFormat tgidFormat = Database.MotTgidFormat;
        LocFormat locFormat = Database.LocationFormat;
        using (var viewer = new DiscoveryLogViewer())
        try
        {
            viewer.Show();
            TreeView tree = Get<TreeView>(viewer, "dclv_TreeView");
            ListView list = Get<ListView>(viewer, "dclv_listView");
            TreeNode trunk = Node(Node(tree.Nodes, "Fmt").Nodes, "Trunk");

            // 1200 in decimal is 0x4B0 (4×256 + 11×16 = 1024 + 176), so the same talkgroup cell
            // must change between the two formats.
            tree.SelectedNode = trunk.Nodes[0];       // talkgroups of a Motorola run
            Call(viewer, "decimalToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Contains("1200", Cells(list).Split('|'));
            Call(viewer, "hexDecimalToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(MotTgidFormat.Hex, Database.MotTgidFormat);
            // ToUpper makes the check independent of the case the hex digits are drawn in.
            Assert.Contains("4B0", Cells(list).ToUpper().Split('|'));

            tree.SelectedNode = trunk;                // sessions with their location
            Call(viewer, "dEGDDDddddddToolStripMenuItem_Click", null, EventArgs.Empty);
            // The decimal-degree format shows six decimal places. Once DMS is chosen, that exact
            // text must be gone from every cell.
            Assert.Contains("35.689500", Cells(list).Split('|'));
            Call(viewer, "dMSDDDMMSSssToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.Equal(LocFormat.Dms, Database.LocationFormat);
            Assert.DoesNotContain("35.689500", Cells(list).Split('|'));
        }
        finally
        {
            Database.MotTgidFormat = tgidFormat;
            Database.LocationFormat = locFormat;
        }
    }

    [Fact]
    public void LogsDiscovery_RenameCollection()
    {
        Assert.Null(ImportDiscovery("Before", false));
        using (var viewer = new DiscoveryLogViewer())
        using (var answerer = new LogsDialogAnswerer(f => Type(f, "After")))
        {
            viewer.Show();
            TreeNode node = Node(Get<TreeView>(viewer, "dclv_TreeView").Nodes, "Before");
            // The core handler is given the node directly, skipping the toolbar button. The
            // answerer types "After" into the name dialog it opens.
            Call(viewer, "TreeRename_Button_ClickCore", node);
            Assert.Contains(nameof(InputdclvCollectionNameForm), answerer.Seen);
            Assert.Equal("After", node.Text);
        }
        // A rename moves the collection folder on disk, not just the node text.
        Assert.False(Directory.Exists(Path.Combine(SntlFile.GetDiscoveryLogFolder(), "Before")));
        Assert.True(File.Exists(Path.Combine(Stored("After", CardSessions()[0]), "summary.log")));
    }

    [Fact]
    public void LogsDiscovery_DeleteSession()
    {
        Assert.Null(ImportDiscovery("Del", false));
        string[] parts = CardSessions()[0].Split('/');
        using (var viewer = new DiscoveryLogViewer())
        using (var answerer = new LogsDialogAnswerer(f => DialogResult.Yes))
        {
            viewer.Show();
            TreeNode category = Node(Node(Get<TreeView>(viewer, "dclv_TreeView").Nodes, "Del").Nodes, parts[0]);
            TreeNode node = Node(category.Nodes, parts[1]);
            Call(viewer, "TreeDelete_Button_ClickCore", node);
            // Exactly one dialog appears, the delete confirmation answered Yes.
            Assert.Single(answerer.Seen);
            Assert.DoesNotContain(node, category.Nodes.Cast<TreeNode>());
        }
        Assert.False(Directory.Exists(Stored("Del", parts[0] + "/" + parts[1])));
        // Only the session folder is deleted; its type folder remains.
        Assert.True(Directory.Exists(Stored("Del", parts[0])));
    }

    [Fact]
    public void LogsActivity_ImportCopiesThenMovesLogsOffTheCard()
    {
        string[] logs = Directory.GetFiles(Path.Combine(card, "activity_log"));
        Assert.NotEmpty(logs);
        Assert.Null(ImportActivity("Act", false));
        foreach (string log in logs)
            Assert.Equal(File.ReadAllText(log), File.ReadAllText(Path.Combine(SntlFile.GetActivityLogFolder(), "Act", Path.GetFileName(log))));

        Assert.Null(ImportActivity("Act2", true));
        Assert.Empty(Directory.GetFiles(Path.Combine(card, "activity_log")));
        // After the move, every card log sits in the new collection and the card folder is empty.
        Assert.Equal(logs.Length, Directory.GetFiles(Path.Combine(SntlFile.GetActivityLogFolder(), "Act2")).Length);
    }

    [Fact]
    public void LogsActivity_ImportOfAChangedLogAsksBeforeReplacing()
    {
        Assert.Null(ImportActivity("Act", false));
        string log = Directory.GetFiles(Path.Combine(card, "activity_log"))[0];
        string stored = Path.Combine(SntlFile.GetActivityLogFolder(), "Act", Path.GetFileName(log));
        File.WriteAllText(stored, "edited");
        // The stored copy is back-dated an hour, so it now differs from the card log in both
        // content and write time.
        File.SetLastWriteTime(stored, File.GetLastWriteTime(log).AddHours(-1));

        using (var answerer = new LogsDialogAnswerer(f => DialogResult.Yes))
        {
            Assert.Null(ImportActivity("Act", false));
            // Exactly one dialog appears during this import, the activity replace confirmation.
            Assert.Equal(new[] { nameof(ActivityLogReplaceConfirm) }, answerer.Seen);
        }
        Assert.Equal(File.ReadAllText(log), File.ReadAllText(stored));

        // In move mode a skipped log stays on the card.
        File.WriteAllText(stored, "edited");
        File.SetLastWriteTime(stored, File.GetLastWriteTime(log).AddHours(-1));
        using (new LogsDialogAnswerer(f => DialogResult.No))
            Assert.Null(ImportActivity("Act", true));
        Assert.True(File.Exists(log));
        // With No, the stored edit is kept and, in move mode, the card log is not deleted.
        Assert.Equal("edited", File.ReadAllText(stored));
    }

    [Fact]
    public void LogsActivity_BrowseCollectionAndSession()
    {
        Assert.Null(ImportActivity("Act", false));
        string[] logs = Directory.GetFiles(Path.Combine(card, "activity_log"));
        using (var viewer = new ActivityLogViewer())
        {
            viewer.Show();
            TreeView tree = Get<TreeView>(viewer, "alv_TreeView");
            ListView list = Get<ListView>(viewer, "alv_listView");
            TreeNode coll = Node(tree.Nodes, "Act");
            // Each log file becomes one session node under its collection.
            Assert.Equal(logs.Length, coll.Nodes.Count);

            tree.SelectedNode = coll;
            Assert.Equal(logs.Length, list.Items.Count);
            // With the collection selected, rows are sessions, shown by file name without
            // extension.
            Assert.Contains(Path.GetFileNameWithoutExtension(logs[0]), Cells(list).Split('|'));

            tree.SelectedNode = Node(coll.Nodes, Path.GetFileNameWithoutExtension(logs[0]));
            string[] lines = File.ReadAllLines(logs[0]);
            Assert.Equal(lines.Length, list.Items.Count);
            // With a session selected, there is one row per line. Skip(1) drops each row's first
            // cell, and the remaining cells must equal the line's tab-separated fields.
            Assert.Equal(lines[lines.Length - 1].Split('\t'), list.Items[lines.Length - 1].SubItems.Cast<ListViewItem.ListViewSubItem>().Skip(1).Select(s => s.Text));
        }
    }

    [Fact]
    public void LogsActivity_RenameSessionAndCollection()
    {
        Assert.Null(ImportActivity("Act", false));
        string session = Path.GetFileNameWithoutExtension(Directory.GetFiles(Path.Combine(card, "activity_log"))[0]);
        // The answer lambda captures this variable, not its value. Changing it between the two
        // renames changes what the next dialog receives.
        string newName = "Renamed";
        using (var viewer = new ActivityLogViewer())
        using (var answerer = new LogsDialogAnswerer(f => Type(f, newName)))
        {
            viewer.Show();
            TreeView tree = Get<TreeView>(viewer, "alv_TreeView");
            TreeNode coll = Node(tree.Nodes, "Act");
            // The session is renamed before its collection, so the file ends up as
            // Week1/Renamed.log.
            Call(viewer, "TreeRename_Button_ClickCore", Node(coll.Nodes, session));
            newName = "Week1";
            Call(viewer, "TreeRename_Button_ClickCore", coll);
            Assert.Equal(2, answerer.Seen.Count(s => s == nameof(InputActivityLogNameForm)));
            Assert.Equal("Week1", coll.Text);
        }
        string folder = Path.Combine(SntlFile.GetActivityLogFolder(), "Week1");
        Assert.True(File.Exists(Path.Combine(folder, "Renamed.log")));
        Assert.False(File.Exists(Path.Combine(folder, session + ".log")));
        Assert.False(Directory.Exists(Path.Combine(SntlFile.GetActivityLogFolder(), "Act")));
    }

    [Fact]
    public void LogsNames_ExistingNamesAreRefusedIgnoringCase()
    {
        var form = new InputActivityLogNameForm("scan_0001", new List<string> { "scan_0001", "Morning" }, "Enter Session Name", 64, false, true);
        using (var answerer = new LogsDialogAnswerer(f => DialogResult.OK))
        {
            // "MORNING" matches the existing "Morning" only when case is ignored. The refusal
            // comes as a message box whose text is recorded, and the form's DialogResult stays
            // None, so it would stay open.
            form.FileNameTextBox.Text = "MORNING";
            Call(form, "button1_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "Session Name already exists." }, answerer.Seen);
            Assert.Equal(DialogResult.None, form.DialogResult);

            // Its own current name is in the list too, yet it is accepted.
            form.FileNameTextBox.Text = "scan_0001";      // its own name is kept
            Call(form, "button1_Click", null, EventArgs.Empty);
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }
        form.Dispose();
    }

    // types a name into a name dialog and presses its OK; any other dialog is closed with OK
    private static DialogResult Type(Form f, string name)
    {
        // Name dialogs get the text and their own OK handler. Returning None leaves whatever
        // DialogResult that handler set, so the handler's own checks still decide.
        if (f is SntlCommonInputBox box)
        {
            box.FileNameTextBox.Text = name;
            Call(box, "button1_Click", null, EventArgs.Empty);
            return DialogResult.None;
        }
        return DialogResult.OK;
    }
}

/// <summary>
/// Answers the modal dialogs the code under test shows on this thread: a timer ticks inside their
/// modal loop, records each (message box text or form type) and closes it with the answer.
/// An answer of None leaves the result to whatever the handler set on the form.
/// </summary>
public sealed class LogsDialogAnswerer : IDisposable
{
    /// <summary>
    /// A WinForms timer ticks through the message loop of the thread that created it. ShowDialog
    /// runs a nested loop on that same thread, so ticks arrive while the code under test waits in
    /// ShowDialog. They poll every 50 ms.
    /// </summary>
    private readonly Timer timer = new Timer { Interval = 50 };
    /// <summary>
    /// Add returns false for a form already answered, so a dialog left open after a None answer is
    /// not recorded or answered again.
    /// </summary>
    private readonly HashSet<Form> handled = new HashSet<Form>();
    public readonly List<string> Seen = new List<string>();

    public LogsDialogAnswerer(Func<Form, DialogResult> answer)
    {
        timer.Tick += (s, e) =>
        {
            // A snapshot is taken because setting DialogResult closes forms and changes OpenForms
            // during the loop.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // Only visible modal forms on this thread are answered; the viewer itself, shown
                // non-modally, is skipped.
                if (!f.Modal || !f.Visible || f.InvokeRequired || !handled.Add(f)) continue;
                // Message boxes are recognised by a private msgbox_text field, and their text is
                // recorded in place of the type name.
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                Seen.Add(text != null ? (string)text.GetValue(f) : f.GetType().Name);
                DialogResult result = answer(f);
                // Setting DialogResult on a modal form ends its ShowDialog with that value.
                if (result != DialogResult.None) f.DialogResult = result;
            }
        };
        timer.Start();
    }

    public void Dispose()
    {
        // Stopping ends the answering when the using block exits, so later dialogs are not
        // answered by this instance.
        timer.Stop();
        timer.Dispose();
    }
}
