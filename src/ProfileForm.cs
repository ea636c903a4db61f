/*
 * Builds the profile editor at run time from the current profile's item arrays and lays the pages
 * out by pixel offsets. Each field is bound through a wrapper whose SetToControl loads the
 * control. Grid, checked-list and quick-key pages are registered in lists, and GetFormControl
 * copies them back into the profile. GetFormControl runs on Save and again on every close, after
 * ValidateChildren has given the frequency boxes a chance to refuse their text. The location page
 * keeps CurrentPoi equal to the current location so the point list can be redrawn against it. The
 * favorites page applies the download limit to the lists of the favorites database.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Edit Profile: one page for each part of the open profile (ProfileDb.Current) and a page for
    /// the monitor and download flags of the favorites lists. Every control writes into the profile
    /// as it is edited, so the changes reach the databases at once and the title shows "(updated)"
    /// until they are saved.
    /// </summary>
    public class ProfileForm : Form
    {
        /// <summary>
        /// The scanner takes at most 256 favorites lists for download, as MainForm checks.
        /// </summary>
        private const int MaxDownloadLists = 256;
        /// <summary>
        /// Limit of the avoided and IF exchange frequency lists.
        /// </summary>
        private const uint MaxFrequencies = 500;

        /// <summary>
        /// Taken once in the constructor, before any page is built. Every page reads and writes
        /// through this reference instead of asking ProfileDb.Current again.
        /// </summary>
        private ProfileRoot Profile;

        // Pages whose controls are copied back into the profile only on request.
        private List<GuiGridPanelBase> GridPanels = new List<GuiGridPanelBase>();
        /// <summary>
        /// Filled by AppendCheckedList. GetFormControl copies each of these back into its
        /// CheckBoxItem array.
        /// </summary>
        private List<GuiCheckedListBox> CheckedLists = new List<GuiCheckedListBox>();
        /// <summary>
        /// Holds only the quick keys page. It is added here as well as to tabControl so that
        /// GetFormControl reaches it.
        /// </summary>
        private List<fle_GuiTabPage> TabPages = new List<fle_GuiTabPage>();

        // Location page
        private pf_Poi CurrentPoi;
        /// <summary>
        /// Built in SetupLocationPage, not in InitializeComponent. The handlers read each selected
        /// item's Tag as the pf_Poi it shows.
        /// </summary>
        internal ListView listView_Poi;
        /// <summary>
        /// Rebuilt with Renewal after points are added or removed. Redrawn with Refresh when only
        /// the current location changed.
        /// </summary>
        private GuiPoiListView guiPoiList;
        /// <summary>
        /// Kept so that "Set as Current Location" can reload these boxes after it writes the
        /// profile behind them.
        /// </summary>
        private List<fle_GuiTextBox> LocationBoxes = new List<fle_GuiTextBox>();
        private List<fle_GuiCombobox> LocationCombos = new List<fle_GuiCombobox>();

        // Favorites lists page
        internal ListView listView_FaveLists;
        /// <summary>
        /// Bound to the favorites database's list array, not to the profile. Its items' Tags are
        /// read as pf_FaveList.
        /// </summary>
        private GuiFListListView guiFaveLists;
        private Label label_DownloadCount;

        // Avoids page
        private Label label_Avoids;
        private Label label_IfExchanges;

        /// <summary>
        /// Created in InitializeComponent and left empty there. SetupPages adds every page after
        /// it.
        /// </summary>
        internal TabControl tabControl;
        private Panel panel_Buttons;
        private Button button_Save;
        private Button button_Close;

        /// <summary>
        /// None of the page titles set here is null, so with no name the tab control keeps its
        /// default first page.
        /// </summary>
        public ProfileForm()
            : this(null)
        {
        }

        /// <summary>
        /// Opens on the page whose title is TabName, for example "Favorites Lists".
        /// </summary>
        public ProfileForm(string TabName)
        {
            // Profile must be set before SetupPages, which reads it for every page.
            Profile = ProfileDb.Current;
            // Must run before SetupPages, because that method adds pages to tabControl.
            InitializeComponent();

            SetupPages();

            // The loop does not stop at a match, so with duplicate titles the last one would win.
            // An unknown name leaves the selection unchanged.
            foreach (TabPage page in tabControl.TabPages)
            {
                if (page.Text == TabName)
                {
                    tabControl.SelectedTab = page;
                }
            }
            // Runs after the pages exist, so the title reflects whether the databases were already
            // modified when the form opened.
            ModifyTitle();
        }

        #region Pages

        /// <summary>
        /// The call order here is the tab order. posY carries the next free row from one block to
        /// the next on the same page.
        /// </summary>
        private void SetupPages()
        {
            TabPage page;
            int posY;

            page = AppendPage("Global Options");
            AppendItems(page, 8, null, Profile.GlobalOption.FileItems);

            page = AppendPage("Search");
            AppendItems(page, 8, null, Profile.SearchCommon.FileItems);

            page = AppendPage("Close Call");
            // The returned position places the Close Call Bands group just below the last shown
            // item.
            posY = AppendItems(page, 8, null, new ItemClass[] {
                Profile.CloseCall.Avoid,
                Profile.CloseCall.PauseTime,
                Profile.CloseCall.AlertToneOption,
                Profile.CloseCall.AlertLightOption,
                Profile.CloseCall.HoldTime });
            AppendCheckedList(page, posY, "Close Call Bands", Profile.CloseCall.ccBands, 150);

            // Grid pages copy back only through GetFormControl, so AppendGridPage registers each
            // one in GridPanels.
            AppendGridPage("Custom Search",
                new GuiGridPanel<pf_CustumSearchs, pf_CustumSearch>(Profile.CustomSearchs, Profile.CustomSearchs.List, 10, true));

            SetupBroadcastScreenPage();
            SetupLocationPage();

            page = AppendPage("Settings");
            posY = AppendItems(page, 8, "GPS", Profile.GpsOpt.FileItems);
            posY = AppendItems(page, posY, "Display", Profile.DisplayOpt.FileItems);
            posY = AppendItems(page, posY, "Backlight", Profile.BacklightOption.FileItems);
            posY = AppendItems(page, posY, "Battery", Profile.BatteryOpton.FileItems);
            posY = AppendItems(page, posY, "Clock", Profile.ClockOpt.FileItems);
            AppendItems(page, posY, "Recording", Profile.RecordingOpt.FileItems);

            page = AppendPage("Owner Info");
            AppendItems(page, 8, null, Profile.OwnersOpt.FileItems);

            // The quick keys page needs both the profile's key list and the favorites lists, which
            // the keys refer to.
            guiTagPage_QkeysStatus QuickKeys = new guiTagPage_QkeysStatus(Profile.QuickKeysStatusOpton.QKeysList,
                Database.FavoriteDatabase.FaveDbConfig.FaveListArrary.List);
            QuickKeys.Text = "Quick Keys";
            QuickKeys.SetToControl();
            tabControl.TabPages.Add(QuickKeys);
            TabPages.Add(QuickKeys);

            // The last argument gives the row count: the tone-out list's length here, and the
            // length of the band table below.
            AppendGridPage("Tone-Out",
                new GuiGridPanel<pf_ToneOut, pf_ToneOutChannel>(Profile.ToneOut, Profile.ToneOut.List, Profile.ToneOut.List.Count));
            AppendGridPage("Band Defaults",
                new GuiGridPanel<pf_BandDefaults, pf_BandDefaultElement>(Profile.BandDefaults, Profile.BandDefaults.List, Profile.BandDefaults.InitialBand.Length));

            page = AppendPage("Service Types");
            AppendCheckedList(page, 8, "Preset Service Types", Profile.PresetServiceType.ServiceTypes, 400);
            // Converted element by element with as, so the array keeps its length and any element
            // that is not a CheckBoxItem becomes null.
            CheckBoxItem[] CustomTypes = Array.ConvertAll(Profile.CustomServiceType.GuiItems, item => item as CheckBoxItem);
            CheckedListBox custom = AppendCheckedList(page, 8, "Custom Service Types", CustomTypes, 400);
            // Both groups start at y = 8. The preset group is 280 wide at x = 8 and ends at 288,
            // so moving the custom group to x = 300 puts the two side by side.
            custom.Parent.Left = 300;

            SetupAvoidsPage();
            SetupFavoritesListsPage();
        }

        private TabPage AppendPage(string Title)
        {
            TabPage page = new TabPage(Title);
            // AutoScroll lets pages with many item rows, such as Settings, scroll within the fixed
            // window.
            page.AutoScroll = true;
            tabControl.TabPages.Add(page);
            return page;
        }

        /// <summary>
        /// Grid pages skip AutoScroll because the grid fills the page and handles its own
        /// scrolling.
        /// </summary>
        private void AppendGridPage(string Title, GuiGridPanelBase grid)
        {
            TabPage page = new TabPage(Title);
            grid.Dock = DockStyle.Fill;
            page.Controls.Add(grid);
            tabControl.TabPages.Add(page);
            // Runs after the grid is docked into its page and before it is registered for
            // copy-back.
            grid.SetToControl();
            GridPanels.Add(grid);
        }

        /// <summary>
        /// One row for each field: its title and a control of the field's kind. Reserve and dummy
        /// fields only hold places in the file record and are left out, as are inactive fields and
        /// a field standing in several places after its first. Returns the next free row position.
        /// </summary>
        private int AppendItems(Control page, int posY, string Title, ItemClass[] items)
        {
            // A header takes 26 px. For example, with posY = 8 and three shown items, the header
            // sits at 8, the rows at 34, 64 and 94, and the method returns 124 + 8 = 132.
            if (Title != null)
            {
                Label header = new Label();
                header.AutoSize = true;
                header.Font = new Font(this.Font, FontStyle.Bold);
                header.Location = new Point(8, posY);
                header.Text = Title;
                page.Controls.Add(header);
                posY += 26;
            }

            List<ItemClass> shown = new List<ItemClass>();
            foreach (ItemClass item in items)
            {
                // Contains compares against the items already shown, so an item listed twice gets
                // one row. IsActive is asked only of items that pass the other tests.
                if (item is ReserveItem || item is DummyItem || shown.Contains(item) || !item.IsActive())
                {
                    continue;
                }
                shown.Add(item);

                Label label = new Label();
                label.AutoSize = true;
                // The label is shifted down by 4 px so its text lines up with the control placed
                // at the same row.
                label.Location = new Point(24, posY + 4);
                label.Text = item.GetEditorTitle();
                page.Controls.Add(label);

                Control control = AppendControl(page, item);
                // Every control starts at x = 240, giving the titles a fixed column.
                control.Location = new Point(240, posY);
                posY += 30;
            }
            return posY + 8;
        }

        private Control AppendControl(Control page, ItemClass item)
        {
            // The item width is clamped to at least 10, scaled by 10 and capped at 300 px. For
            // example, 4 gives 100, 25 gives 250 and 40 gives 300.
            int width = Math.Min(Math.Max(item.GetWidth(), 10) * 10, 300);

            // The kinds are tested in this order and the first match decides the control. An item
            // of none of these kinds is shown only as its ToString text in a bordered label.
            if (item is ButtonCellItem)
            {
                Button button = new Button();
                button.Size = new Size(width, 26);
                page.Controls.Add(button);
                // This wrapper, like the combo box wrapper below, is not kept. It only loads the
                // control here.
                new fle_GuiButton(button, item as ButtonCellItem).SetToControl();
                return button;
            }
            if (item is ListItem)
            {
                ComboBox combo = new ComboBox();
                combo.DropDownStyle = ComboBoxStyle.DropDownList;
                combo.Size = new Size(width, 24);
                page.Controls.Add(combo);
                new fle_GuiCombobox(combo, item as ListItem).SetToControl();
                return combo;
            }
            if (item is TextboxItem)
            {
                TextBox box = new TextBox();
                box.Size = new Size(width, 24);
                page.Controls.Add(box);
                fle_GuiTextBox guiBox = new fle_GuiTextBox(box, item as TextboxItem);
                guiBox.SetToControl();
                // The box shows the stored value in the item's own format once it is accepted.
                box.Validated += (sender, e) => guiBox.Refresh();
                return box;
            }
            if (item is FrequencyItem)
            {
                // Frequency boxes use no wrapper. They carry their item in Tag and are checked in
                // FrequencyBox_Validating.
                return AppendFrequencyBox(page, item as FrequencyItem);
            }
            Label fixedLabel = new Label();
            fixedLabel.AutoSize = true;
            fixedLabel.BorderStyle = BorderStyle.Fixed3D;
            fixedLabel.Text = item.ToString();
            page.Controls.Add(fixedLabel);
            return fixedLabel;
        }

        private TextBox AppendFrequencyBox(Control page, FrequencyItem item)
        {
            TextBox box = new TextBox();
            box.Size = new Size(110, 24);
            // Unlike the other controls, the box has a fixed width of 110 px, while MaxLength
            // takes the item's width unclamped.
            box.MaxLength = item.GetWidth();
            box.Tag = item;
            box.Text = item.ToString();
            // Validating fires when focus leaves the box and also for each box when GetFormControl
            // calls ValidateChildren.
            box.Validating += new CancelEventHandler(FrequencyBox_Validating);
            page.Controls.Add(box);
            return box;
        }

        /// <summary>
        /// A frequency the item refuses (out of range or not a number) keeps the focus in the box;
        /// the item itself tells the user why.
        /// </summary>
        private void FrequencyBox_Validating(object sender, CancelEventArgs e)
        {
            TextBox box = sender as TextBox;
            FrequencyItem item = box.Tag as FrequencyItem;
            string sz = box.Text.Trim();

            // The text is trimmed, so added spaces alone do not count as a change. Unchanged text
            // never reaches FromGui.
            if (sz == item.ToString())
            {
                return;
            }
            // FromGui is called only after IsValidated accepts the text. On success the box is
            // rewritten in the item's own format.
            if (item.IsValidated(sz) && item.FromGui(sz))
            {
                box.Text = item.ToString();
            }
            else
            {
                // Cancelling keeps the focus here and makes ValidateChildren, and so
                // GetFormControl, return false.
                e.Cancel = true;
            }
        }

        private CheckedListBox AppendCheckedList(Control page, int posY, string Title, CheckBoxItem[] items, int height)
        {
            GroupBox group = new GroupBox();
            group.Text = Title;
            group.Location = new Point(8, posY);
            // The group is 30 px taller than the list to leave room for its caption. For example,
            // height 150 gives a 180 px group.
            group.Size = new Size(280, height + 30);

            CheckedListBox list = new CheckedListBox();
            list.Location = new Point(10, 22);
            list.Size = new Size(260, height);
            group.Controls.Add(list);
            page.Controls.Add(group);

            GuiCheckedListBox guiList = new GuiCheckedListBox(list, items);
            guiList.SetToControl();
            CheckedLists.Add(guiList);
            return list;
        }

        private void SetupBroadcastScreenPage()
        {
            TabPage page = AppendPage("Broadcast Screen");
            AppendCheckedList(page, 8, "Preset Bands", Profile.PresetBroadcastScreen.BroadcastBands, 80);

            GroupBox group = new GroupBox();
            group.Text = "Custom Bands (Lower / Upper MHz)";
            group.Location = new Point(300, 8);
            // Sized for ten rows of 30 px plus the caption: 10 * 30 + 30 = 330. Row i sits at 22 +
            // i * 30, so row 9 is at 292.
            group.Size = new Size(360, 10 * 30 + 30);
            page.Controls.Add(group);

            pf_CustomBroadcastScreen Custom = Profile.CustomBroadcastScreen;
            // The lower and upper arrays are indexed with the enable array's index, so they must
            // be at least as long as it.
            for (int i = 0; i < Custom.CustomBandEnable.Length; i++)
            {
                CheckBox check = new CheckBox();
                check.Location = new Point(10, 22 + i * 30);
                check.Size = new Size(100, 24);
                group.Controls.Add(check);
                new fle_GuiChuckBox(check, Custom.CustomBandEnable[i]).SetToControl();

                // AppendFrequencyBox adds the box to the group. Its returned location is then
                // overwritten with the row's position.
                AppendFrequencyBox(group, Custom.CustomBandLower[i]).Location = new Point(115, 22 + i * 30);
                AppendFrequencyBox(group, Custom.CustomBandUpper[i]).Location = new Point(235, 22 + i * 30);
            }
        }

        #endregion

        #region Location and points of interest

        private void SetupLocationPage()
        {
            TabPage page = AppendPage("Location");

            GroupBox group = new GroupBox();
            group.Text = "Current Location";
            group.Location = new Point(8, 8);
            group.Size = new Size(820, 60);
            page.Controls.Add(group);

            pf_UserLocation Location = Profile.Location;
            int posX = 10;
            // A TextboxItem gets a text box. Any other item is bound as a ListItem in a drop-down
            // list.
            foreach (ItemClass item in new ItemClass[] { Location.Latitude, Location.Longitude, Location.Range })
            {
                Label label = new Label();
                label.AutoSize = true;
                label.Location = new Point(posX, 27);
                label.Text = item.Title;
                group.Controls.Add(label);

                if (item is TextboxItem)
                {
                    TextBox box = new TextBox();
                    box.Location = new Point(posX + 70, 24);
                    box.Size = new Size(120, 24);
                    group.Controls.Add(box);
                    fle_GuiTextBox guiBox = new fle_GuiTextBox(box, item as TextboxItem);
                    guiBox.SetToControl();
                    LocationBoxes.Add(guiBox);
                    // Both handlers run only after validation passed. The box is reformatted
                    // first, and then Location_Changed reads the updated profile.
                    box.Validated += (sender, e) => guiBox.Refresh();
                    box.Validated += new EventHandler(Location_Changed);
                }
                else
                {
                    ComboBox combo = new ComboBox();
                    combo.DropDownStyle = ComboBoxStyle.DropDownList;
                    combo.Location = new Point(posX + 70, 24);
                    combo.Size = new Size(120, 24);
                    group.Controls.Add(combo);
                    fle_GuiCombobox guiCombo = new fle_GuiCombobox(combo, item as ListItem);
                    guiCombo.SetToControl();
                    LocationCombos.Add(guiCombo);
                    // A combo box change takes effect at once, so the point list is redrawn on
                    // each selection.
                    combo.SelectedIndexChanged += new EventHandler(Location_Changed);
                }
                // Each field takes a 210 px column: 70 px for the label and 120 px for the
                // control, plus a gap.
                posX += 210;
            }

            listView_Poi = new ListView();
            listView_Poi.Location = new Point(8, 78);
            listView_Poi.Size = new Size(820, 330);
            listView_Poi.HideSelection = false;
            listView_Poi.AfterLabelEdit += new LabelEditEventHandler(listView_Poi_AfterLabelEdit);
            page.Controls.Add(listView_Poi);

            Button button_Add = new Button();
            button_Add.Text = "Add Current Location";
            button_Add.Location = new Point(8, 418);
            button_Add.Size = new Size(170, 28);
            button_Add.Click += new EventHandler(button_AddPoi_Click);
            page.Controls.Add(button_Add);

            Button button_Set = new Button();
            button_Set.Text = "Set as Current Location";
            button_Set.Location = new Point(186, 418);
            button_Set.Size = new Size(170, 28);
            button_Set.Click += new EventHandler(button_SetPoi_Click);
            page.Controls.Add(button_Set);

            Button button_Remove = new Button();
            button_Remove.Text = "Remove";
            button_Remove.Location = new Point(364, 418);
            button_Remove.Size = new Size(100, 28);
            button_Remove.Click += new EventHandler(button_RemovePoi_Click);
            page.Controls.Add(button_Remove);

            // CurrentPoi is built and filled before the list is bound, because SetToControl
            // receives it.
            CurrentPoi = new pf_Poi(Profile);
            UpdateCurrentPoi();
            guiPoiList = new GuiPoiListView(listView_Poi, Profile.PoiList.List);
            guiPoiList.SetToControl(CurrentPoi);
        }

        /// <summary>
        /// CurrentPoi mirrors the current location, so the list can mark the points equal to it.
        /// </summary>
        private void UpdateCurrentPoi()
        {
            // The values are copied as HPDB text, so CurrentPoi gets its own values rather than
            // references to the location's items.
            CurrentPoi.Latitude.FromHpdb(Profile.Location.Latitude.ToHpdbString());
            CurrentPoi.Longitude.FromHpdb(Profile.Location.Longitude.ToHpdbString());
            CurrentPoi.Range.FromHpdb(Profile.Location.Range.ToHpdbString());
        }

        private void Location_Changed(object sender, EventArgs e)
        {
            UpdateCurrentPoi();
            guiPoiList.Refresh(CurrentPoi);
        }

        /// <summary>
        /// The names are read through NameTag.ToString, the same form the duplicate checks compare
        /// against.
        /// </summary>
        private List<string> GetPoiNames()
        {
            List<string> names = new List<string>();
            foreach (pf_Poi poi in Profile.PoiList.List)
            {
                names.Add(poi.NameTag.ToString());
            }
            return names;
        }

        private void button_AddPoi_Click(object sender, EventArgs e)
        {
            using InputPoiNameForm InputDialog = new InputPoiNameForm("", GetPoiNames());
            if (InputDialog.ShowDialog() == DialogResult.OK)
            {
                AppendPoi(InputDialog.NewName);
            }
        }

        /// <summary>
        /// Stores the current location as a point of interest named Name.
        /// </summary>
        internal void AppendPoi(string Name)
        {
            pf_Poi poi = new pf_Poi(Profile);
            poi.NameTag.FromHpdb(Name);
            poi.Latitude.FromHpdb(Profile.Location.Latitude.ToHpdbString());
            poi.Longitude.FromHpdb(Profile.Location.Longitude.ToHpdbString());
            poi.Range.FromHpdb(Profile.Location.Range.ToHpdbString());
            Profile.PoiList.List.Add(poi);
            // The list is changed directly rather than through an item, so the profile is marked
            // modified here.
            Profile.Modified = true;
            guiPoiList.Renewal(CurrentPoi);
        }

        private void button_RemovePoi_Click(object sender, EventArgs e)
        {
            RemoveSelectedPoi();
        }

        internal void RemoveSelectedPoi()
        {
            // With no selection, neither the list nor the Modified flag changes.
            if (listView_Poi.SelectedItems.Count == 0)
            {
                return;
            }
            // Points are removed from the profile's list, not from the ListView, so the
            // selected-items collection is not changed during the loop. Renewal then rebuilds the
            // view.
            foreach (ListViewItem lvi in listView_Poi.SelectedItems)
            {
                Profile.PoiList.List.Remove(lvi.Tag as pf_Poi);
            }
            Profile.Modified = true;
            guiPoiList.Renewal(CurrentPoi);
        }

        private void button_SetPoi_Click(object sender, EventArgs e)
        {
            // Only a single selected point can become the location. No selection or several
            // selected points are ignored.
            if (listView_Poi.SelectedItems.Count != 1)
            {
                return;
            }
            pf_Poi poi = listView_Poi.SelectedItems[0].Tag as pf_Poi;
            Profile.Location.Latitude.FromHpdb(poi.Latitude.ToHpdbString());
            Profile.Location.Longitude.FromHpdb(poi.Longitude.ToHpdbString());
            Profile.Location.Range.FromHpdb(poi.Range.ToHpdbString());
            Profile.Modified = true;

            // The profile changed behind these controls, so each one is reloaded from its item.
            foreach (fle_GuiTextBox box in LocationBoxes)
            {
                box.SetToControl();
            }
            foreach (fle_GuiCombobox combo in LocationCombos)
            {
                combo.SetToControl();
            }
            UpdateCurrentPoi();
            guiPoiList.Refresh(CurrentPoi);
        }

        /// <summary>
        /// Renaming in the list follows the rules of the name dialog: not empty, not another
        /// point's name.
        /// </summary>
        private void listView_Poi_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // A null label means the edit ended without a new text, so nothing is checked or
            // changed.
            if (e.Label == null)
            {
                return;
            }
            pf_Poi poi = listView_Poi.Items[e.Item].Tag as pf_Poi;
            string name = e.Label.Trim();
            List<string> names = GetPoiNames();
            // The point's own name is removed from the list first, so keeping the same name is not
            // counted as a duplicate.
            names.Remove(poi.NameTag.ToString());

            if (name.Length == 0)
            {
                SentinelMessage.Show(SntlMsgId.NoInputedLoactionName);
                e.CancelEdit = true;
            }
            else if (names.Contains(name))
            {
                SentinelMessage.Show(SntlMsgId.ExistLoactionName);
                e.CancelEdit = true;
            }
            else if (poi.NameTag.IsValidated(name))
            {
                // The result of FromGui is not checked here, and the label edit is left standing.
                poi.NameTag.FromGui(name);
            }
            else
            {
                // The item refused the text, so the old name stays in the list.
                e.CancelEdit = true;
            }
        }

        #endregion

        #region Avoids

        private void SetupAvoidsPage()
        {
            TabPage page = AppendPage("Avoids");

            label_Avoids = new Label();
            label_Avoids.AutoSize = true;
            label_Avoids.Location = new Point(24, 22);
            page.Controls.Add(label_Avoids);

            Button button_Avoids = new Button();
            button_Avoids.Text = "Edit...";
            button_Avoids.Location = new Point(300, 16);
            button_Avoids.Size = new Size(90, 28);
            button_Avoids.Click += new EventHandler(button_Avoids_Click);
            page.Controls.Add(button_Avoids);

            label_IfExchanges = new Label();
            label_IfExchanges.AutoSize = true;
            label_IfExchanges.Location = new Point(24, 62);
            page.Controls.Add(label_IfExchanges);

            Button button_IfExchanges = new Button();
            button_IfExchanges.Text = "Edit...";
            button_IfExchanges.Location = new Point(300, 56);
            button_IfExchanges.Size = new Size(90, 28);
            button_IfExchanges.Click += new EventHandler(button_IfExchanges_Click);
            page.Controls.Add(button_IfExchanges);

            RefreshAvoidsPage();
        }

        private void RefreshAvoidsPage()
        {
            // The counts are read again on each refresh, so they follow the lists after each edit.
            label_Avoids.Text = "Search Avoidings: " + Profile.Avoids.FrequenciesList.Count + " frequencies";
            label_IfExchanges.Text = "IF Exchange: " + Profile.IfExchanges.FrequenciesList.Count + " frequencies";
        }

        private void button_Avoids_Click(object sender, EventArgs e)
        {
            EditFrequencies(Profile.Avoids, "Search Avoidings");
        }

        private void button_IfExchanges_Click(object sender, EventArgs e)
        {
            EditFrequencies(Profile.IfExchanges, "IF Exchange Frequencies");
        }

        /// <summary>
        /// The frequency list dialog rewrites the list on OK; the profile counts as changed when
        /// the list it leaves differs from the one before.
        /// </summary>
        private void EditFrequencies(pf_Avoids Node, string Title)
        {
            // The list is saved as text first because the dialog is given this same list object
            // and changes it in place. For example, if the list reads "a,b" before and "a,b" after
            // an OK, nothing is marked. A reordered list gives different text and does count as a
            // change.
            string before = FrequenciesText(Node.FrequenciesList);
            using ViewFrequenciesListForm FrequenciesDialog = new ViewFrequenciesListForm(Node.FrequenciesList, MaxFrequencies, Node, Title);
            if (FrequenciesDialog.ShowDialog() == DialogResult.OK && before != FrequenciesText(Node.FrequenciesList))
            {
                Node.Modified = true;
            }
            // Runs even when the dialog was cancelled. Node.Modified is only ever set here, never
            // cleared.
            RefreshAvoidsPage();
        }

        private static string FrequenciesText(List<FrequencyItem> List)
        {
            List<string> values = new List<string>();
            foreach (FrequencyItem item in List)
            {
                values.Add(item.ToHpdbString());
            }
            // Items are joined with commas. An empty list gives an empty string.
            return string.Join(",", values.ToArray());
        }

        #endregion

        #region Favorites lists

        private void SetupFavoritesListsPage()
        {
            TabPage page = AppendPage("Favorites Lists");

            listView_FaveLists = new ListView();
            listView_FaveLists.Location = new Point(8, 8);
            listView_FaveLists.Size = new Size(820, 400);
            listView_FaveLists.HideSelection = false;
            page.Controls.Add(listView_FaveLists);

            string[] Titles = { "Monitor On", "Monitor Off", "Download On", "Download Off" };
            EventHandler[] Handlers = {
                new EventHandler(button_MonitorOn_Click),
                new EventHandler(button_MonitorOff_Click),
                new EventHandler(button_DownloadOn_Click),
                new EventHandler(button_DownloadOff_Click) };
            for (int i = 0; i < Titles.Length; i++)
            {
                Button button = new Button();
                button.Text = Titles[i];
                // The buttons are 100 px wide at 110 px steps: x = 8, 118, 228 and 338. The count
                // label follows at 460.
                button.Location = new Point(8 + i * 110, 418);
                button.Size = new Size(100, 28);
                button.Click += Handlers[i];
                page.Controls.Add(button);
            }

            label_DownloadCount = new Label();
            label_DownloadCount.AutoSize = true;
            label_DownloadCount.Location = new Point(460, 424);
            page.Controls.Add(label_DownloadCount);

            guiFaveLists = new GuiFListListView(listView_FaveLists, Database.FavoriteDatabase.FaveDbConfig.FaveListArrary.List);
            guiFaveLists.SetToControl();
            RefreshDownloadCount();
        }

        private void RefreshDownloadCount()
        {
            // The number of downloaded lists is recounted from the database each time, not kept in
            // this form.
            label_DownloadCount.Text = "Download: " + Database.FavoriteDatabase.FaveDbConfig.HowManyIsDL_On()
                + " / " + MaxDownloadLists;
        }

        private void button_MonitorOn_Click(object sender, EventArgs e)
        {
            SetMonitor(true);
        }

        private void button_MonitorOff_Click(object sender, EventArgs e)
        {
            SetMonitor(false);
        }

        private void button_DownloadOn_Click(object sender, EventArgs e)
        {
            SetDownload(true);
        }

        private void button_DownloadOff_Click(object sender, EventArgs e)
        {
            SetDownload(false);
        }

        /// <summary>
        /// The same rules as the main window's menu: a monitored list is also downloaded, unless
        /// the download limit is reached.
        /// </summary>
        internal void SetMonitor(bool Value)
        {
            bool maxOvered = false;
            foreach (ListViewItem lvi in listView_FaveLists.SelectedItems)
            {
                pf_FaveList favoriteList = lvi.Tag as pf_FaveList;
                // Monitor is set before the limit check. A list refused by the limit therefore
                // ends up monitored but not downloaded.
                favoriteList.Monitor = Value;
                if (Value == true)
                {
                    // The count is taken again for each selected list, so lists switched on
                    // earlier in this loop count toward the limit. A list already downloaded
                    // passes regardless. For example, with 255 lists on and three new ones
                    // selected, the first becomes the 256th and the other two stay off, with one
                    // message. Turning monitoring off leaves Download as it was.
                    if ((favoriteList.Download == false) && (Database.FavoriteDatabase.FaveDbConfig.HowManyIsDL_On() >= MaxDownloadLists))
                    {
                        maxOvered = true;
                    }
                    else
                    {
                        favoriteList.Download = true;
                    }
                }
            }
            guiFaveLists.Refresh();
            RefreshDownloadCount();
            if (maxOvered == true) SentinelMessage.Show(SntlMsgId.OverFaveListDownload);
        }

        /// <summary>
        /// A list that is not downloaded is not monitored either; turning download on stops at the
        /// limit.
        /// </summary>
        internal void SetDownload(bool Value)
        {
            bool maxOvered = false;
            foreach (ListViewItem lvi in listView_FaveLists.SelectedItems)
            {
                pf_FaveList favoriteList = lvi.Tag as pf_FaveList;
                // Unlike SetMonitor, the loop stops at the first list that would go over the
                // limit, so later selected lists stay unchanged. For example, with 255 lists on
                // and three new ones selected, only the first is switched on.
                if ((Value == true) && (favoriteList.Download == false) && (Database.FavoriteDatabase.FaveDbConfig.HowManyIsDL_On() >= MaxDownloadLists))
                {
                    maxOvered = true;
                    break;
                }
                favoriteList.Download = Value;
                // Turning download off also clears Monitor, so no list is left monitored but not
                // downloaded.
                if (Value == false) favoriteList.Monitor = false;
            }
            guiFaveLists.Refresh();
            RefreshDownloadCount();
            // The message comes after the view and the count are redrawn, so the user sees the
            // result behind it.
            if (maxOvered == true) SentinelMessage.Show(SntlMsgId.OverFaveListDownload);
        }

        #endregion

        #region Title, save and close

        private void ModifyTitle()
        {
            string TitleString = "Edit Profile : " + Database.ProfileDatabase.ProfileName;
            // Database.IsModified covers all databases, not only the profile fields edited on this
            // form.
            if (Database.IsModified() == true) TitleString = TitleString + " (updated)";
            // The title is assigned only when its text changes.
            if (this.Text != TitleString) this.Text = TitleString;
        }

        /// <summary>
        /// Copies what the pages still hold into the profile. A field whose text its item refuses
        /// stops this, and the item has told the user why.
        /// </summary>
        internal bool GetFormControl()
        {
            // With ValidationConstraints.None every child control is validated, including those on
            // pages not shown. A frequency box that refuses its text cancels the whole copy, and
            // nothing below runs.
            if (!this.ValidateChildren(ValidationConstraints.None))
            {
                return false;
            }
            // Only these registered pages need copying. The other controls wrote their items when
            // they were edited or validated.
            foreach (GuiGridPanelBase grid in GridPanels)
            {
                grid.GetFormControl();
            }
            foreach (GuiCheckedListBox list in CheckedLists)
            {
                list.GetFormControl();
            }
            foreach (fle_GuiTabPage page in TabPages)
            {
                page.GetFormControl();
            }
            ModifyTitle();
            return true;
        }

        private void button_Save_Click(object sender, EventArgs e)
        {
            // Nothing is saved while a field is refused. The form stays open on that field.
            if (!GetFormControl())
            {
                return;
            }
            try
            {
                // If saving fails, the error's message is shown and the form stays open with its
                // edits kept in memory.
                Database.Save();
            }
            catch (Exception Ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureSaveProfile, Ex.Message);
            }
            // Runs after a failed save as well, so the title shows whether changes are still
            // unsaved.
            ModifyTitle();
        }

        private void button_Close_Click(object sender, EventArgs e)
        {
            // Close goes through ProfileForm_FormClosing, which copies the pages back but does not
            // save.
            this.Close();
        }

        private void ProfileForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // A refused field cancels the close, so the window stays open until the field is
            // corrected.
            if (!GetFormControl())
            {
                e.Cancel = true;
            }
        }

        #endregion

        /// <summary>
        /// Builds only the empty tab control and the bottom button panel. The Save and Close
        /// buttons are anchored top-right within that panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl = new System.Windows.Forms.TabControl();
            this.panel_Buttons = new System.Windows.Forms.Panel();
            this.button_Save = new System.Windows.Forms.Button();
            this.button_Close = new System.Windows.Forms.Button();
            this.panel_Buttons.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.TabIndex = 0;
            // 
            // panel_Buttons
            // 
            this.panel_Buttons.Controls.Add(this.button_Save);
            this.panel_Buttons.Controls.Add(this.button_Close);
            this.panel_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel_Buttons.Name = "panel_Buttons";
            this.panel_Buttons.Size = new System.Drawing.Size(860, 44);
            this.panel_Buttons.TabIndex = 1;
            // 
            // button_Save
            // 
            this.button_Save.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Save.Location = new System.Drawing.Point(692, 8);
            this.button_Save.Name = "button_Save";
            this.button_Save.Size = new System.Drawing.Size(75, 28);
            this.button_Save.TabIndex = 0;
            this.button_Save.Text = "Save";
            this.button_Save.UseVisualStyleBackColor = true;
            this.button_Save.Click += new System.EventHandler(this.button_Save_Click);
            // 
            // button_Close
            // 
            this.button_Close.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.button_Close.Location = new System.Drawing.Point(773, 8);
            this.button_Close.Name = "button_Close";
            this.button_Close.Size = new System.Drawing.Size(75, 28);
            this.button_Close.TabIndex = 1;
            this.button_Close.Text = "Close";
            this.button_Close.UseVisualStyleBackColor = true;
            this.button_Close.Click += new System.EventHandler(this.button_Close_Click);
            // 
            // ProfileForm
            // 
            this.ClientSize = new System.Drawing.Size(860, 600);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.panel_Buttons);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MinimizeBox = false;
            this.Name = "ProfileForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Edit Profile";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ProfileForm_FormClosing);
            this.panel_Buttons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
