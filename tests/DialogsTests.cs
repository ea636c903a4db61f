/*
 * Drives the profile editor, the options form, the about box and the alert and audio option
 * dialogs as real WinForms windows. The constructor builds a profile in a fresh temp folder with
 * two favorites lists, First and Second. Each test opens its form through Open so that Dispose can
 * free it, and reaches private handlers and fields by reflection through Call and Field. Modal
 * dialogs and message boxes are answered by Answer, which must be armed before the call that opens
 * them, because that call blocks in the dialog's own loop. Saved results are checked by clearing
 * the database and reloading it from disk.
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
/// Edit Profile, Options, About and the dialogs of the alert and audio option cells, on
/// the real forms under Xvfb with a profile in a temp folder. Dialogs and message boxes the code
/// opens are answered by a timer running inside their own message loop.
/// </summary>
[Collection("Database")]
public class DialogsTests : IDisposable
{
    /// <summary>
    /// Each test instance gets its own folder, so the profile written by one test never meets
    /// another test's files.
    /// </summary>
    private readonly string root = Path.Combine(Path.GetTempPath(), "dlg_" + Guid.NewGuid().ToString("N"));
    private readonly List<Form> forms = new List<Form>();

    /// <summary>
    /// The databases are set up, cleared and loaded in this order before the two lists are
    /// appended. They are then saved, so every later reload starts from a known file.
    /// </summary>
    public DialogsTests()
    {
        Directory.CreateDirectory(root);
        SntlFile.ChangeUserRoot(Path.Combine(root, "user"));
        SntlFile.ChangeProfile("DlgTest");
        Database.ProfileDatabase = new ProfileDb();
        Database.FavoriteDatabase = new FavoriteDb();
        Database.MasterDatabase = new FileHpdb();
        Database.DiscoverDatabase = new DiscoveryLogDb();
        Database.Setup();
        Database.Clear();
        Database.Load();
        Database.FavoriteDatabase.FaveDbConfig.AppendFavoriteList("First", false);
        Database.FavoriteDatabase.FaveDbConfig.AppendFavoriteList("Second", false);
        Database.Save();
    }

    /// <summary>
    /// Forms are disposed first, then the profile is cleared and the user root and saved settings
    /// are reset, so the next test in the Database collection starts without this test's folder or
    /// profile. A failed delete of the temp folder is ignored.
    /// </summary>
    public void Dispose()
    {
        foreach (Form f in forms)
        {
            if (!f.IsDisposed) f.Dispose();
        }
        ProfileDb.Current.Clear();
        SntlFile.UserRoot = null;
        HomePatrol_Sentinel.Properties.Settings.Default.SentinelFolder = "";
        HomePatrol_Sentinel.Properties.Settings.Default.LastProfile = "";
        try { Directory.Delete(root, true); } catch (Exception) { }
    }

    // ---------------------------------------------------------------- helpers

    private T Open<T>(T form) where T : Form
    {
        // Showing the form and pumping events once lets it load and build its controls before the
        // test reads them.
        forms.Add(form);
        form.Show();
        Application.DoEvents();
        return form;
    }

    private static object Call(object target, string name, params object[] args)
    {
        // Picks the first instance method, public or not, that has this name and argument count,
        // so overloads with the same count are not told apart.
        MethodInfo m = target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public)
            .First(x => x.Name == name && x.GetParameters().Length == args.Length);
        // Unwrapping TargetInvocationException lets the test see the handler's own exception
        // instead of the reflection wrapper.
        try { return m.Invoke(target, args); }
        catch (TargetInvocationException e) { throw e.InnerException; }
    }

    private static T Field<T>(object target, string name)
    {
        // Reads a field by name, public or not; the tests use it for designer controls that the
        // forms keep private.
        return (T)target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
    }

    /// <summary>
    /// Answers the next visible form matching from inside its own message loop.
    /// </summary>
    private static void Answer(Func<Form, bool> match, Action<Form> answer)
    {
        // A WinForms timer ticks on this thread's message loop, so it keeps firing inside the
        // nested loop of a modal dialog or message box opened later. Every 50 ms it looks for a
        // visible open form that matches.
        System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
        timer.Interval = 50;
        timer.Tick += (s, e) =>
        {
            Form found = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && match(f));
            if (found != null)
            {
                // The timer is stopped and disposed before answering, so one Answer handles
                // exactly one form. A second dialog of the same kind needs another Answer.
                timer.Stop();
                timer.Dispose();
                answer(found);
            }
        };
        timer.Start();
    }

    private static void AnswerMessageBox()
    {
        // Message boxes are matched by type name. Setting DialogResult on the modal box closes it
        // with OK.
        Answer(f => f.GetType().FullName.Contains("MessageBox"), f => f.DialogResult = DialogResult.OK);
    }

    private static IEnumerable<Control> All(Control parent)
    {
        // Walks the control tree depth first, parent before children, so controls on nested panels
        // and tab pages are found too.
        foreach (Control c in parent.Controls)
        {
            yield return c;
            foreach (Control d in All(c)) yield return d;
        }
    }

    /// <summary>
    /// The control bound to an item: the binders keep the item in the control's Tag.
    /// </summary>
    private static T ControlOf<T>(Form form, object item) where T : Control
    {
        // Tag is compared by reference, so the item must be the same object the profile holds;
        // First throws when no control carries it.
        return All(form).OfType<T>().First(c => c.Tag == item);
    }

    private static TabPage Page(ProfileForm form, string page)
    {
        // Selecting the page and pumping events lets its grid or list be filled before the test
        // uses it.
        TabPage tab = form.tabControl.TabPages.Cast<TabPage>().First(p => p.Text == page);
        form.tabControl.SelectedTab = tab;
        Application.DoEvents();
        return tab;
    }

    private static DataGridView GridOf(ProfileForm form, string page)
    {
        return All(Page(form, page)).OfType<DataGridView>().First();
    }

    private static int Column(DataGridView grid, Type itemType)
    {
        // Only row 0 is checked, so the grid must have at least one row. The first column whose
        // cell Tag is of the item type wins; if none is, the type name is thrown.
        for (int c = 0; c < grid.ColumnCount; c++)
        {
            if (itemType.IsInstanceOfType(grid[c, 0].Tag)) return c;
        }
        throw new InvalidOperationException(itemType.Name);
    }

    /// <summary>
    /// Clicks a button cell as the user does: the grid raises CellContentClick on it.
    /// </summary>
    private static void ClickCell(DataGridView grid, int column, int row)
    {
        // CurrentCell is set first so the row becomes current, as it does on a real click, before
        // the protected OnCellContentClick raises the event.
        grid.CurrentCell = grid[column, row];
        MethodInfo m = typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.Instance | BindingFlags.NonPublic);
        m.Invoke(grid, new object[] { new DataGridViewCellEventArgs(column, row) });
    }

    // ---------------------------------------------------------------- Edit Profile

    [Fact]
    public void DialogsProfile_EditSaveAndReopen()
    {
        ProfileForm form = Open(new ProfileForm());
        ProfileRoot profile = ProfileDb.Current;
        Assert.DoesNotContain("(updated)", form.Text);

        // A list choice on Global Options and a text on Owner Info.
        ComboBox volume = ControlOf<ComboBox>(form, profile.GlobalOption.SystemVolume);
        volume.SelectedItem = volume.Items.Cast<string>().Last();
        // The text shown after the choice is kept so it can be compared with the reloaded value.
        string chosenVolume = volume.Text;
        TextBox owner = ControlOf<TextBox>(form, profile.OwnersOpt.OwnsersMessage[1]);
        owner.Text = "Test Owner";

        // A custom search range.
        DataGridView search = GridOf(form, "Custom Search");
        // Row 2 of the custom search grid, columns 1 and 2 as the lower and upper bounds; the text
        // "30.000000" is expected back as 30000000 after the reload.
        search[1, 2].Value = "30.000000";
        search[2, 2].Value = "40.000000";

        // Two points of interest added, one removed again.
        Page(form, "Location");
        // Home and Work are appended, then the selected second item, Work, is removed, so only
        // Home should be saved.
        form.AppendPoi("Home");
        form.AppendPoi("Work");
        form.listView_Poi.Items[1].Selected = true;
        form.RemoveSelectedPoi();

        // Download on for the second favorites list.
        Page(form, "Favorites Lists");
        form.listView_FaveLists.Items[1].Selected = true;
        form.SetDownload(true);

        // GetFormControl is expected to report true after these edits. The title then carries
        // "(updated)" until Save clears it.
        Assert.True(form.GetFormControl());
        Application.DoEvents();
        Assert.Contains("(updated)", form.Text);

        Call(form, "button_Save_Click", form, EventArgs.Empty);
        Assert.DoesNotContain("(updated)", form.Text);
        form.Close();

        // Clearing and reopening the profile and favorites from disk proves the values came from
        // the saved files and not from objects still in memory.
        Database.Clear();
        Database.ProfileDatabase.Open("DlgTest");
        Database.FavoriteDatabase.Load();
        profile = ProfileDb.Current;
        Assert.Equal(chosenVolume, profile.GlobalOption.SystemVolume.ToString());
        Assert.Equal("Test Owner", profile.OwnersOpt.OwnsersMessage[1].ToString());
        Assert.Equal(30000000u, profile.CustomSearchs.List[2].Lower.Value);
        Assert.Equal(40000000u, profile.CustomSearchs.List[2].Upper.Value);
        Assert.Equal(new[] { "Home" }, profile.PoiList.List.Select(p => p.NameTag.ToString()).ToArray());
        Assert.True(Database.FavoriteDatabase.FaveDbConfig.GetEntry("Second").Download);
        Assert.False(Database.FavoriteDatabase.FaveDbConfig.GetEntry("First").Download);
    }

    [Fact]
    public void DialogsProfile_RefusedRangeKeepsTheUserInTheCell()
    {
        ProfileForm form = Open(new ProfileForm());
        DataGridView search = GridOf(form, "Custom Search");
        Button save = Field<Button>(form, "button_Save");
        // Starting an edit on the lower bound of row 2, then sending a left button down and up to
        // the edit box, focuses it as a click does. wParam 1 marks the held button on the down,
        // and lParam 0x50005 is the point x=5, y=5.
        search.CurrentCell = search[1, 2];
        search.BeginEdit(true);
        Control box = search.EditingControl;
        foreach (int message in new[] { 0x0201, 0x0202 })
        {
            Call(box, "WndProc", Message.Create(box.Handle, message, (IntPtr)(message == 0x0201 ? 1 : 0), (IntPtr)0x50005));
        }
        // 7777 is a value the grid refuses when the cell is left.
        box.Text = "7777";

        // A press on Save, whose release the message takes: the user stays in the cell's edit
        // box, and Save is not pressed.
        AnswerMessageBox();
        // Only the button-down reaches Save. The message box raised by the refused value takes the
        // release, and AnswerMessageBox closes it.
        Call(save, "WndProc", Message.Create(save.Handle, 0x0201, (IntPtr)1, (IntPtr)0x50005));
        Assert.Same(box, form.ActiveControl);
        Assert.False(save.Capture);
        // The stored lower bound is still 29700000, so the refused text never reached the profile.
        Assert.Equal(29700000u, ProfileDb.Current.CustomSearchs.List[2].Lower.Value);
    }

    [Fact]
    public void DialogsProfile_DownloadStopsAtLimit()
    {
        FaveConfig config = Database.FavoriteDatabase.FaveDbConfig;
        // 256 lists are added and all of them get download on, while First and Second stay off.
        for (int i = 0; i < 256; i++)
        {
            config.AppendFavoriteList("List " + i, false);
        }
        foreach (pf_FaveList fl in config.FaveListArrary.List.Where(f => f.UserName.ToString().StartsWith("List ")))
        {
            fl.Download = true;
        }
        // The constructor argument opens the form on the named tab.
        ProfileForm form = Open(new ProfileForm("Favorites Lists"));
        Assert.Equal("Favorites Lists", form.tabControl.SelectedTab.Text);

        ListViewItem first = form.listView_FaveLists.Items.Cast<ListViewItem>().First(i => i.Text == "First");
        first.Selected = true;
        AnswerMessageBox();
        // Turning monitoring on for First raises a message, closed by AnswerMessageBox. Its
        // download stays off and the count stays at 256, while monitor is still set.
        form.SetMonitor(true);
        Assert.True(config.GetEntry("First").Monitor);
        Assert.False(config.GetEntry("First").Download);
        Assert.Equal(256, config.HowManyIsDL_On());
    }

    // ---------------------------------------------------------------- Options

    [Fact]
    public void DialogsOptions_MoveUserFolder()
    {
        // The owner text is saved before the move, so the reload at the new place can show that
        // the files moved with the folder.
        ProfileDb.Current.OwnersOpt.OwnsersMessage[0].FromGui("Moved Owner");
        Database.Save();
        string destination = Path.Combine(root, "moved");

        OptionForm form = Open(new OptionForm());
        form.MoveUserFolder(destination);

        // After the move the form asks for reinitialization. The user root, the folder box and the
        // profile path all point at the destination, and a reload there finds both the owner text
        // and list Second.
        Assert.True(form.IsInitializeRequest());
        Assert.Equal(destination, SntlFile.UserRoot);
        Assert.Equal(destination, form.textBox_Folder.Text);
        Assert.StartsWith(destination, SntlFile.GetProfileFileName());
        Database.Clear();
        Database.Load();
        Assert.Equal("Moved Owner", ProfileDb.Current.OwnersOpt.OwnsersMessage[0].ToString());
        Assert.NotNull(Database.FavoriteDatabase.FaveDbConfig.GetEntry("Second"));
    }

    [Fact]
    public void DialogsOptions_SubfolderRefused()
    {
        string source = SntlFile.UserRoot;
        OptionForm form = Open(new OptionForm());
        AnswerMessageBox();
        // A destination inside the current user folder is refused with a message. The user root
        // stays, no reinitialization is asked for, and the subfolder is not created.
        form.MoveUserFolder(Path.Combine(source, "inside"));
        Assert.Equal(source, SntlFile.UserRoot);
        Assert.False(form.IsInitializeRequest());
        Assert.False(Directory.Exists(Path.Combine(source, "inside")));
    }

    // ---------------------------------------------------------------- About

    [Fact]
    public void DialogsAbout_OpensAndCloses()
    {
        AboutBox about = Open(new AboutBox());
        // All label texts are joined, so the name and version are found whichever label holds
        // them.
        string texts = string.Join("\n", All(about).OfType<Label>().Select(l => l.Text));
        Assert.Contains("UBCD3600XLT Sentinel", texts);
        Assert.Contains(PcApplicationFile.CurrentVersion.Version.ToString(), texts);
        // Clicking the accept button is expected to set DialogResult to OK.
        about.AcceptButton.PerformClick();
        Application.DoEvents();
        Assert.Equal(DialogResult.OK, about.DialogResult);
    }

    // ---------------------------------------------------------------- Grid cells

    [Fact]
    public void DialogsAlert_ToneAndLightCellsStoreChoice()
    {
        ProfileForm form = Open(new ProfileForm());
        // Row 3 of the Tone-Out grid is bound to the fourth tone-out channel of the profile, so
        // the cell edits below land on this object.
        pf_ToneOutChannel channel = ProfileDb.Current.ToneOut.List[3];
        DataGridView grid = GridOf(form, "Tone-Out");

        int tone = Column(grid, typeof(AlertToneOptionItem));
        // The tone dialog is answered with tone 5 and volume 12. The channel then holds both
        // values and the cell shows "Tone=5 / Volume=12".
        Answer(f => f is AlertOptionDialogbox, f =>
        {
            AlertOptionDialogbox d = (AlertOptionDialogbox)f;
            d.comboBox_First.SelectedItem = "5";
            d.comboBox_Second.SelectedItem = "12";
            d.button_OK.PerformClick();
        });
        ClickCell(grid, tone, 3);
        Assert.Equal("5", channel.AlertToneOption.AlertTone.ToString());
        Assert.Equal("12", channel.AlertToneOption.AlertVolume.ToString());
        Assert.Equal("Tone=5 / Volume=12", grid[tone, 3].Value);

        int light = Column(grid, typeof(AlertLightOptionItem));
        // The light dialog is answered with Red and Fast Blink, which the channel and the cell
        // both show as "Red / Fast Blink".
        Answer(f => f is AlertLightOptionDialogbox, f =>
        {
            AlertLightOptionDialogbox d = (AlertLightOptionDialogbox)f;
            d.comboBox_First.SelectedItem = "Red";
            d.comboBox_Second.SelectedItem = "Fast Blink";
            d.button_OK.PerformClick();
        });
        ClickCell(grid, light, 3);
        Assert.Equal("Red / Fast Blink", channel.AlertLightOption.ToString());
        Assert.Equal("Red / Fast Blink", grid[light, 3].Value);
        // The changes made through the dialogs mark the database modified.
        Assert.True(Database.IsModified());
    }

    [Fact]
    public void DialogsAudio_ChannelCellStoresChoice()
    {
        // A stand-alone conventional system, group and single channel, not taken from any loaded
        // database, give the grid one row to bind.
        StateDb state = new StateDb();
        hpdbConventional system = new hpdbConventional(state);
        hpdbCGroup group = new hpdbCGroup(system);
        hpdbCFrequency channel = new hpdbCFrequency(group);
        group.CFrequencyList.Add(channel);
        Form host = Open(new Form());
        DataGridView grid = new DataGridView();
        host.Controls.Add(grid);
        GuiFixedGridView<hpdbCGroup, hpdbCFrequency> view =
            new GuiFixedGridView<hpdbCGroup, hpdbCFrequency>(grid, group, group.CFrequencyList, false);
        view.SetToControl();
        int audio = Column(grid, typeof(AudioOptionItem));

        Answer(f => f is AudioOptionDialogbox, f =>
        {
            // Option index 1 with CTCSS 67.0Hz is expected to store "C67.0" on the channel and to
            // show the tone's text in the cell.
            Field<ComboBox>(f, "ComboBox_AudioOption").SelectedIndex = 1;
            Field<ComboBox>(f, "ComboBox_Ctcss").SelectedItem = "CTCSS 67.0Hz";
            Field<Button>(f, "button1").PerformClick();
        });
        ClickCell(grid, audio, 0);
        Assert.Equal("C67.0", channel.CtcssDcs.ToHpdbString());
        Assert.Equal("CTCSS 67.0Hz", grid[audio, 0].Value);

        Answer(f => f is AudioOptionDialogbox, f =>
        {
            // Option index 2, with the DMR color radio button and Color Code 3, sets the digital
            // sub code and is expected to clear the CTCSS/DCS value to 0.
            Field<ComboBox>(f, "ComboBox_AudioOption").SelectedIndex = 2;
            Field<RadioButton>(f, "radioButton_DmrColor").PerformClick();
            Field<ComboBox>(f, "comboBox_DmrColor").SelectedItem = "Color Code 3";
            Field<Button>(f, "button1").PerformClick();
        });
        ClickCell(grid, audio, 0);
        Assert.Equal("Color Code 3", channel.DigitalSubCode.ToString());
        Assert.Equal(0, channel.CtcssDcs.Value);
        Assert.Equal("Color Code 3", grid[audio, 0].Value);
    }
}
