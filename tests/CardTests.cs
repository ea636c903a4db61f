/*
 * Drives the main window's scanner jobs end to end against a throwaway copy of a card folder. Each
 * test points the program's user and card folders at a fresh temp directory, starts the form, and
 * calls menu and button handlers by reflection. Modal dialogs run their own message loops and
 * block those calls, so a CardAnswerer, with its answers registered before the call, answers them
 * from inside those loops and keeps the message-box texts the tests assert on. Dispose saves and
 * closes the form, resets the shared settings and static roots, and deletes the temp directory.
 * The xUnit collection keeps these tests from running in parallel with others that share the main
 * form.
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
/// Scanner jobs from the main window against a temp copy of stubs/card, named by the
/// CardFolder setting: Read from Scanner, Write to Scanner, Clear User Data, the Info button of
/// the drive list, and a card folder that is empty or wrong. The program's modal dialogs and
/// message boxes are answered by CardAnswerer from inside their own message loops.
/// </summary>
[Collection("GuiMainForm")]
public class CardTests : IDisposable
{
    /// <summary>
    /// Unique per test; the "N" format is 32 hex digits without dashes.
    /// </summary>
    private readonly string dir = Path.Combine(Path.GetTempPath(), "card_" + Guid.NewGuid().ToString("N"));
    private readonly string cardFolder;
    private readonly string card;
    private MainForm form;

    public CardTests()
    {
        // Walks up from the test binary's folder until one holds stubs/card. If none does up to
        // the root, GetDirectoryName returns null and Path.Combine throws.
        string root = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(root, "stubs", "card")))
        {
            root = Path.GetDirectoryName(root.TrimEnd(Path.DirectorySeparatorChar));
        }
        cardFolder = Path.Combine(dir, "card");
        CopyDir(Path.Combine(root, "stubs", "card"), cardFolder);
        // cardFolder is what the program is told; card is the model's root folder inside it, where
        // the card files are checked.
        card = Path.Combine(cardFolder, Model.sdRoot);

        // Clearing UserRoot and TargetRoot keeps a root left by an earlier test from being used.
        HomePatrol_Sentinel.Properties.Settings.Default.SentinelFolder = Path.Combine(dir, "user");
        HomePatrol_Sentinel.Properties.Settings.Default.LastProfile = "";
        HomePatrol_Sentinel.Properties.Settings.Default.CardFolder = cardFolder;
        SntlFile.UserRoot = null;
        SntlFile.TargetRoot = "";
    }

    public void Dispose()
    {
        // The form exists only when Start ran; its data is saved before it closes.
        if (form != null && !form.IsDisposed)
        {
            Database.Save();
            form.Dispose();
        }
        // Settings are reset so that nothing still points at the directory deleted below.
        HomePatrol_Sentinel.Properties.Settings.Default.SentinelFolder = "";
        HomePatrol_Sentinel.Properties.Settings.Default.LastProfile = "";
        HomePatrol_Sentinel.Properties.Settings.Default.CardFolder = "";
        SntlFile.UserRoot = null;
        SntlFile.TargetRoot = "";
        FileLib.ForceDeleteDirectory(dir);
    }

    // ---------------------------------------------------------------- helpers

    private static void CopyDir(string src, string dst)
    {
        // File.Copy throws if a target exists, which cannot happen in the fresh temp directory.
        Directory.CreateDirectory(dst);
        foreach (string f in Directory.GetFiles(src)) File.Copy(f, Path.Combine(dst, Path.GetFileName(f)));
        foreach (string d in Directory.GetDirectories(src)) CopyDir(d, Path.Combine(dst, Path.GetFileName(d)));
    }

    private static object Call(object target, string name, params object[] args)
    {
        // Takes the first instance method, public or not, with this name and argument count;
        // overloads with the same count are not told apart.
        MethodInfo m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
            .First(x => x.Name == name && x.GetParameters().Length == args.Length);
        // The reflection wrapper is removed, so a failure shows the program's own exception.
        try { return m.Invoke(target, args); }
        catch (TargetInvocationException e) { throw e.InnerException; }
    }

    private static T Field<T>(object target, string name)
    {
        // Reads an instance field by name; a field that does not exist gives a
        // NullReferenceException.
        return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
    }

    /// <summary>
    /// Pumps window messages until the condition holds or ms elapse (10 s by default). It gives up
    /// silently, so the later assertions report the failure.
    /// </summary>
    private static void Pump(Func<bool> until, int ms = 10000)
    {
        Stopwatch sw = Stopwatch.StartNew();
        while (!until() && sw.ElapsedMilliseconds < ms)
        {
            Application.DoEvents();
            Thread.Sleep(5);
        }
    }

    /// <summary>
    /// Starts the main window as Program.Main does and waits for the splash to end.
    /// </summary>
    private void Start()
    {
        Database.Setup();
        form = new MainForm();
        form.Show();
        // The tree view field is set during startup, and full opacity with a disposed splash marks
        // the end of the splash.
        Pump(() => Field<GuiTreeView>(form, "GuiTreeView") != null);
        Pump(() => form.Opacity >= 1 && Field<SplashForm>(form, "Splash").IsDisposed);
    }

    private void Menu(string handler)
    {
        // Handlers take the form as sender; DoEvents then runs the work they posted.
        Call(form, handler, form, EventArgs.Empty);
        Application.DoEvents();
    }

    /// <summary>
    /// The drive list's answer: picks the entry of the card folder and presses OK.
    /// </summary>
    private void ChooseCard(Form f)
    {
        ListBox list = Field<ListBox>(f, "ListBox");
        // Drive entries begin with the folder path. If no entry matches, FindIndex gives -1, which
        // clears the selection.
        list.SelectedIndex = list.Items.Cast<string>().ToList().FindIndex(s => s.StartsWith(cardFolder));
        Call(f, "Ok_Button_Click", f, EventArgs.Empty);
    }

    private static void PressOk(Form f)
    {
        Call(f, "Ok_Button_Click", f, EventArgs.Empty);
    }

    private string[] FavoritesInTree()
    {
        TreeView tree = Field<TreeView>(form, "MainTreeView");
        // First throws if the tree has no "Favorites Lists" node.
        TreeNode lists = tree.Nodes.Cast<TreeNode>().First(n => n.Text == "Favorites Lists");
        lists.Expand();
        return lists.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
    }

    private static string ListFileOnCard(string favoritesDir, string name)
    {
        // GetFileName maps a list name to its file name, and the tests below expect null for a
        // list that is not there.
        FaveConfig config = new FaveConfig();
        config.Load(Path.Combine(favoritesDir, "f_list.cfg"));
        return config.GetFileName(name);
    }

    // ---------------------------------------------------------------- jobs

    [Fact]
    public void CardReadFromScanner_ProfileAndFavoritesBecomeTheProgramsAndTheTreeShowsThem()
    {
        Start();
        using (var answers = new CardAnswerer())
        {
            // Answers are registered before the menu call, because the handler returns only after
            // its dialogs close.
            answers.On<AccessOptionForm>(PressOk);
            answers.On<SelectHpDriveForm>(ChooseCard);
            Menu("readFromHomePatrolToolStripMenuItem_Click");
            // The failure text lists every message box seen.
            Assert.True(answers.Messages.Contains("Finished reading from scanner."), string.Join(" | ", answers.Messages));
        }

        // The card's profile and scanner info become the program's files byte for byte.
        Assert.Equal(File.ReadAllText(Path.Combine(card, "profile.cfg")), File.ReadAllText(SntlFile.GetProfileFileName()));
        Assert.Equal(File.ReadAllText(Path.Combine(card, "scanner.inf")), File.ReadAllText(Path.Combine(SntlFile.GetProfileDirName(), "scanner.inf")));
        Assert.Equal("Card stand-in", ProfileDb.Current.OwnersOpt.OwnsersMessage[0].ToString());

        // Exactly the card's two lists, in this order.
        Assert.Equal(new[] { "Card County", "Card Marine" }, FavoritesInTree());
        string file = Database.FavoriteDatabase.FaveDbConfig.GetFileName("Card County");
        Assert.Equal(File.ReadAllText(Path.Combine(card, "favorites_lists", ListFileOnCard(Path.Combine(card, "favorites_lists"), "Card County"))),
            File.ReadAllText(SntlFile.GetFavoriteName(file)));
        // Lists read from the card come back marked for download.
        Assert.True(Database.FavoriteDatabase.FaveDbConfig.GetEntry("Card County").Download);
    }

    [Fact]
    public void CardWriteToScanner_ProfileAndMarkedListsLandOnTheCard()
    {
        Start();
        FaveConfig config = Database.FavoriteDatabase.FaveDbConfig;
        // One list is marked for download and one is not; Save puts them on disk before the write.
        config.AppendFavoriteList("PC Marked", true);
        config.AppendFavoriteList("PC Unmarked", false);
        ProfileDb.Current.OwnersOpt.OwnsersMessage[0].FromGui("PC owner");
        Database.Save();

        using (var answers = new CardAnswerer())
        {
            answers.On<AccessOptionForm>(PressOk);
            answers.On<SelectHpDriveForm>(ChooseCard);
            Menu("writeToHomePatrolToolStripMenuItem_Click");
            Assert.True(answers.Messages.Contains("Finished writing to scanner."), string.Join(" | ", answers.Messages));
        }

        string onCard = File.ReadAllText(Path.Combine(card, "profile.cfg"));
        Assert.Equal(File.ReadAllText(SntlFile.GetProfileFileName()), onCard);
        Assert.Contains("PC owner", onCard);

        string favorites = Path.Combine(card, "favorites_lists");
        string name = ListFileOnCard(favorites, "PC Marked");
        Assert.NotNull(name);
        Assert.Equal(File.ReadAllText(SntlFile.GetFavoriteName(config.GetFileName("PC Marked"))), File.ReadAllText(Path.Combine(favorites, name)));
        // The unmarked list is not written, and the list already on the card is kept in its list
        // file.
        Assert.Null(ListFileOnCard(favorites, "PC Unmarked"));
        Assert.NotNull(ListFileOnCard(favorites, "Card County"));

        // A list of a card list's name, kept in a file whose name another card list has, is
        // overwritten on the card and keeps its own file; a card with no database is written too.
        config.AppendFavoriteList("Card Marine", true);
        // The new list takes the card list's name, and its file name is one that the card's
        // f_list.cfg already gives to another card list.
        string pcFile = config.GetFileName("Card Marine");
        Assert.Contains("\t" + pcFile, File.ReadAllText(Path.Combine(favorites, "f_list.cfg")));
        // With hpdb.cfg gone, the card has no database.
        File.Delete(Path.Combine(card, "HPDB", "hpdb.cfg"));
        using (var answers = new CardAnswerer())
        {
            answers.On<AccessOptionForm>(PressOk);
            answers.On<SelectHpDriveForm>(ChooseCard);
            // The program asks whether to replace the same-named list on the card; the test
            // answers Yes.
            answers.On<FavoritesListReplaceConfirm>(f => f.DialogResult = DialogResult.Yes);
            Menu("writeToHomePatrolToolStripMenuItem_Click");
            Assert.True(answers.Messages.Contains("Finished writing to scanner."), string.Join(" | ", answers.Messages));
        }
        // The program's list keeps its own file name after the write.
        Assert.Equal(pcFile, config.GetFileName("Card Marine"));
        Assert.Equal(File.ReadAllText(SntlFile.GetFavoriteName(pcFile)), File.ReadAllText(Path.Combine(favorites, ListFileOnCard(favorites, "Card Marine"))));
    }

    [Fact]
    public void CardWriteToScanner_MoreThan256MarkedListsIsRefusedAndOpensTheFavoritesListsPage()
    {
        Start();
        FaveConfig config = Database.FavoriteDatabase.FaveDbConfig;
        // 257 marked lists, one over the 256 limit named in the test.
        for (int i = 0; i < 257; i++)
        {
            pf_FaveList list = new pf_FaveList(config, true);
            list.UserName.FromHpdb("List " + i);
            list.FileName.FromHpdb(config.AllocateFavoriteFileName());
            config.FaveListArrary.List.Add(list);
        }
        // Snapshots of the card files show afterwards that nothing was written.
        string before = File.ReadAllText(Path.Combine(card, "favorites_lists", "f_list.cfg"));
        string profile = File.ReadAllText(Path.Combine(card, "profile.cfg"));

        string page = null;
        using (var answers = new CardAnswerer())
        {
            // Records the tab the refusal opens, then closes the form so the job returns.
            answers.On<ProfileForm>(f => { page = ((ProfileForm)f).tabControl.SelectedTab.Text; f.Close(); });
            Menu("writeToHomePatrolToolStripMenuItem_Click");
            Assert.Contains(SentinelMessage.GetMessage(SntlMsgId.OverDownLoadListsWriteHp), answers.Messages);
            // The write is refused before the access options dialog opens.
            Assert.DoesNotContain(nameof(AccessOptionForm), answers.Forms);
        }
        Assert.Equal("Favorites Lists", page);
        Assert.Equal(before, File.ReadAllText(Path.Combine(card, "favorites_lists", "f_list.cfg")));
        Assert.Equal(profile, File.ReadAllText(Path.Combine(card, "profile.cfg")));
    }

    [Fact]
    public void CardClearUserData_AfterTwoConfirmationsTheCardHoldsOnlyTheScannerInfo()
    {
        Start();
        // The ESN is the third tab-separated field of the "Scanner" line, read before the card is
        // cleared.
        string esn = File.ReadAllLines(Path.Combine(card, "scanner.inf")).First(l => l.StartsWith("Scanner\t")).Split('\t')[2];

        using (var answers = new CardAnswerer())
        {
            answers.On<SelectHpDriveForm>(ChooseCard);
            Menu("restoreFactorySettingToolStripMenuItem_Click");
            // Exactly two confirmations and the finish message, with no other message box.
            Assert.Equal(new[] { "Clear user data.", "All information in your scanner will be erased if you proceed.", "Finished Clearing User Data." },
                answers.Messages);
        }

        Assert.Empty(Directory.GetFiles(Path.Combine(card, "favorites_lists")));
        Assert.False(File.Exists(Path.Combine(card, "profile.cfg")));
        Assert.Empty(Directory.GetFiles(Path.Combine(card, "discovery"), "*", SearchOption.AllDirectories));
        Assert.Empty(Directory.GetFiles(Path.Combine(card, "activity_log")));
        // The scanner info file survives and still names the same ESN.
        FileHpInfo info = new FileHpInfo();
        Assert.True(info.LoadFromHomePatrol(card));
        Assert.Equal(esn, info.Esn);
    }

    [Fact]
    public void CardInfoButton_ShowsNameEsnFirmwareAndRegistrationFromTheCard()
    {
        // The card has no database yet.
        File.Delete(Path.Combine(card, "HPDB", "hpdb.cfg"));
        var labels = new Dictionary<string, string>();
        using (var drives = new SelectHpDriveForm(false))
        using (var answers = new CardAnswerer())
        {
            drives.Show();
            ListBox list = Field<ListBox>(drives, "ListBox");
            // The card entry is selected on opening; the folder path is followed by the model
            // text.
            Assert.StartsWith(cardFolder + " Calvelin BCDx36HP", (string)list.SelectedItem);

            answers.On<HomePatrolInfoForm>(f =>
            {
                foreach (string name in new[] { "ModelName_Label", "ESN_Label", "FirmVersion_Label", "RegistrationVersion_Label" })
                {
                    labels[name] = Field<Label>(f, name).Text;
                }
                f.Close();
            });
            // The Info form is modal, so the answerer reads its labels and closes it from inside
            // its loop.
            Call(drives, "Info_Button_Click", drives, EventArgs.Empty);
        }
        Assert.Equal("BCDx36HP", labels["ModelName_Label"]);
        Assert.Equal("00001234567890", labels["ESN_Label"]);
        Assert.Equal("1.03.05", labels["FirmVersion_Label"]);
        Assert.Equal("2", labels["RegistrationVersion_Label"]);
    }

    [Fact]
    public void CardEmptyOrWrongFolder_IsNotOfferedAndWritingToItMakesAFreshCard()
    {
        // Empty setting: no drive list entry, so OK stays disabled.
        HomePatrol_Sentinel.Properties.Settings.Default.CardFolder = "";
        using (var drives = new SelectHpDriveForm(false))
        {
            drives.Show();
            // An empty setting gives an empty list, so OK stays disabled.
            Assert.Equal(0, Field<ListBox>(drives, "ListBox").Items.Count);
            Assert.False(Field<Button>(drives, "Ok_Button").Enabled);
        }

        // A folder that is no card: not offered as a scanner, only as an unknown drive.
        string wrong = Path.Combine(dir, "wrong");
        Directory.CreateDirectory(wrong);
        HomePatrol_Sentinel.Properties.Settings.Default.CardFolder = wrong;
        // false lists only folders recognised as a scanner, and true also lists others with the "
        // ( Unknown )" suffix; a folder that does not exist is not listed at all.
        Assert.Empty(SntlFile.SearchHomePatrolDrive(false));
        List<string> all = SntlFile.SearchHomePatrolDrive(true);
        Assert.Equal(new[] { wrong + "  ( Unknown )" }, all);
        HomePatrol_Sentinel.Properties.Settings.Default.CardFolder = Path.Combine(dir, "missing");
        Assert.Empty(SntlFile.SearchHomePatrolDrive(true));

        // Written to all the same, as to a fresh card, the card's folders and list file are made.
        HomePatrol_Sentinel.Properties.Settings.Default.CardFolder = wrong;
        // The entry text is passed as listed, and the target root becomes the model's root folder
        // inside it.
        SntlFile.ChangeTargetRootDirName(all[0]);
        Assert.Equal(Path.Combine(wrong, Model.sdRoot), SntlFile.GetTargetRootDirName());
        // The roots and user folders are set up as the program does before a write, since no main
        // window runs here.
        SntlFile.Initialize();
        SntlFile.CreateUserDir();
        using (var answers = new CardAnswerer())
        using (var access = new AccessHomePatrolForm(true, new Option_WriteToHp()))
        {
            // The answerer handles any message box during the write, and ShowDialog reports OK.
            Assert.Equal(DialogResult.OK, access.ShowDialog());
        }
        Assert.True(File.Exists(Path.Combine(wrong, Model.sdRoot, "favorites_lists", "f_list.cfg")));
    }
}

/// <summary>
/// Answers the modal forms the program opens, from a timer ticking inside their message loops:
/// a form with a registered answer gets it (posted, so the timer never nests), a message box is
/// answered OK and its text kept in Messages, any other dialog is cancelled; every form seen is
/// named in Forms.
/// </summary>
public sealed class CardAnswerer : IDisposable
{
    /// <summary>
    /// A Windows Forms timer ticks on the UI thread, and so keeps ticking inside every modal loop.
    /// </summary>
    private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
    /// <summary>
    /// Each form is answered once; without this it would be answered again on every tick while it
    /// closes.
    /// </summary>
    private readonly HashSet<Form> handled = new HashSet<Form>();
    private readonly Dictionary<Type, Action<Form>> answers = new Dictionary<Type, Action<Form>>();
    public readonly List<string> Messages = new List<string>();
    public readonly List<string> Forms = new List<string>();

    public CardAnswerer()
    {
        timer.Tick += (s, e) =>
        {
            // The open forms are copied to a list, so the live collection is not enumerated while
            // answers are made.
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // BeginInvoke needs a handle, and a hidden form is not yet shown to the user.
                if (!f.Visible || !f.IsHandleCreated || handled.Contains(f)) continue;
                // A form with a private msgbox_text field is taken to be the program's message
                // box.
                FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null)
                {
                    handled.Add(f);
                    Messages.Add((string)text.GetValue(f));
                    f.BeginInvoke(new Action(() => f.DialogResult = DialogResult.OK));
                }
                else if (answers.ContainsKey(f.GetType()))
                {
                    handled.Add(f);
                    Forms.Add(f.GetType().Name);
                    Action<Form> answer = answers[f.GetType()];
                    // Posting runs the answer after this tick returns instead of nesting its work
                    // inside the tick.
                    f.BeginInvoke(new Action(() => answer(f)));
                }
                else if (f.Modal && !(f is ProgressBox) && handled.Add(f))
                {
                    // A dialog the test did not expect is cancelled, so the test fails, not hangs.
                    // A progress box closes itself when its work ends.
                    Forms.Add(f.GetType().Name);
                    f.BeginInvoke(new Action(() => f.DialogResult = DialogResult.Cancel));
                }
            }
        };
        timer.Start();
    }

    /// <summary>
    /// Registering the same form type again replaces the earlier answer.
    /// </summary>
    public void On<T>(Action<Form> answer) where T : Form
    {
        answers[typeof(T)] = answer;
    }

    public void Dispose()
    {
        // Forms that open after this are no longer answered.
        timer.Stop();
        timer.Dispose();
    }
}
