/*
 * Shows a tree of discovery log collections, categories and sessions with a list pane for the
 * chosen node, and lets the user import, rename, delete, copy and play back recorded audio from
 * those logs. Selecting a tree node refills the list through a generic list builder, and
 * double-clicking a list row either selects the matching child tree node or, on a leaf, starts
 * playback. Playback is a small state machine shared by the buttons, the timer and the close
 * handler: a file array, an index into it, the current player and the log entry being played. A
 * null file array means nothing is playing, and every state change runs through one core method
 * that stops the old player before starting the next. View-option menus change global display
 * formats and then rewrite the visible cells in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.CodeDom;
using System.IO;
using System.Media;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Form that owns the log database, the tree and list panes, the playback state and the toolbar
    /// and context menus acting on them.
    /// </summary>
    public class DiscoveryLogViewer : Form
    {

        /// <summary>
        /// Helper wrapped around dclv_TreeView, rebuilt on every Initialize;
        /// ProcDoubleClickListView uses it to find the tree child that matches a list row.
        /// </summary>
        GuiTreeView GuiTreeView;
        /// <summary>
        /// Log database loaded from the discovery log folder; its CollectionList is the root data
        /// for the tree and is edited directly on collection delete.
        /// </summary>
        DiscoveryLogDb dclvLogDatabase;

        /// <summary>
        /// Files queued for playback; null means stopped, and VoiceFileIsPalying and
        /// ChangeButtonsStatus read it that way.
        /// </summary>
        private string[] PlayFileList;
        /// <summary>
        /// Position in PlayFileList of the file now playing; the timer, forward and rewind move it,
        /// and PlayWavFileCore treats a value equal to the array length as the end of the queue.
        /// </summary>
        private int PlayIndex;
        /// <summary>
        /// Player for the current file; PlayWavFileCore stops and disposes it before any other file
        /// starts, so at most one exists at a time.
        /// </summary>
        private SoundPlayer wavePlayer;

        /// <summary>
        /// Log entry, summary or detail, whose files are queued; MakeVoiceInfo uses it to find the
        /// detail record for the status label.
        /// </summary>
        HpDB_Node PlayNode;

        /// <summary>
        /// A single comparer reused for every column click; only its Column changes between sorts.
        /// </summary>
        ListViewItemComparer listViewItemSorter = new ListViewItemComparer();

        /// <summary>
        /// Constructor
        /// </summary>
        public DiscoveryLogViewer() /// Public
        {
            // The database is built here and built again by Initialize on Load, so the tree always
            // reflects what is on disk when the form appears.
            InitializeComponent();

            dclvLogDatabase = new DiscoveryLogDb();
            dclvLogDatabase.Setup(SntlFile.GetDiscoveryLogFolder());
        }
        #region Discover Log Viewer Form Method
        /// <summary>
        /// Discover Log Viewer Form 
        /// </summary>
        private void DiscoveryLogViewer_Load(object sender, EventArgs e) /// -F- Discover Log Viewer Form
        {
            // The tree and combo are filled on Load, once the form's handle and controls exist.
            Initialize();
        }
        #endregion
        #region Mothod for Constructor
        /// <summary>
        /// Rebuilds everything from disk, and is also called after an import; it reloads the
        /// database, refills the tree and resets the mode combo and status label.
        /// </summary>
        private void Initialize()
        {
            // Update Database
            dclvLogDatabase = new DiscoveryLogDb();
            // A fresh database object is created so collections imported since the last load
            // appear.
            dclvLogDatabase.Setup(SntlFile.GetDiscoveryLogFolder());

            // UpDate TreeView
            dclv_TreeView.Nodes.Clear();
            // The wrapper is rebuilt after Nodes.Clear so it always works against the current
            // nodes.
            this.GuiTreeView = new GuiTreeView(dclv_TreeView);

            GuiTreeNode collnode;
            GuiTreeNode catenode;

            // The tree is built three levels deep, collection, then category, then session, with
            // each GuiTreeNode wrapping the data object as its Tag.
            foreach (dclv_Collection aCollection in dclvLogDatabase.CollectionList)
            {
                // Add Collection Node
                collnode = new GuiTreeNode(aCollection);

                // Each category node is attached before its sessions are added, so it appears even
                // when it has no sessions.
                foreach (dclv_Category aCategory in aCollection.CategoryList) ///
                {
                    // Add Category Node 
                    catenode = new GuiTreeNode(aCategory);
                    collnode.Nodes.Add(catenode);

                    // Add Session Node
                    foreach (dclv_Session_Base aSession in aCategory.SessionList)
                    {
                        // Only the conventional and trunk session kinds get tree nodes; a session
                        // of any other subtype is skipped.
                        if (aSession is dclv_Session_Conv)
                        {
                            catenode.Nodes.Add(new GuiTreeNode(aSession));
                        }
                        if (aSession is dclv_Session_Trunk)
                        {
                            catenode.Nodes.Add(new GuiTreeNode(aSession));
                        }
                    }
                }
                dclv_TreeView.Nodes.Add(collnode);
            }
            // UpDate ListView Form
            toolStrip1.Focus();
            // Focus is moved away from the list, so ChangeButtonsStatus finds it unfocused and
            // disables all the playback buttons.
            dclv_TreeView.Focus();
            ChangeButtonsStatus();

            // Setting Combo Box
            ModeCombobox.DropDownStyle = ComboBoxStyle.DropDownList;
            // Items are cleared first because Initialize runs again after each import; index 0 is
            // Summary and any other index is Detail, which is how RenewalListView and the mode
            // handler decide.
            ModeCombobox.Items.Clear();
            ModeCombobox.Items.Add("Summary");
            ModeCombobox.Items.Add("Detail");
            // Setting the index raises SelectedIndexChanged; that handler returns at once unless a
            // tree node is selected.
            ModeCombobox.SelectedIndex = 0;

            // Setting File Label
            PlayingName.Text ="";
        }
        #endregion

        #region Buttons Event Method
        // Button : Stop
        private void PauseButton_Click(object sender, EventArgs e) /// -E- Stop
        {
            // Runs the same stop request as the Stop button.
            try
            {
                VoiceFileStopRequest();

            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, ex.Message);
            }
        }

        // Button : Rewind
        private void RewindButton_Click(object sender, EventArgs e) /// -E- Rewind
        {
            try
            {
                VoiceFileRewindRequest();
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, ex.Message);
            }
        }

        // Button : Play 
        private void PlayButton_Click(object sender, EventArgs e) /// -E- Play
        {
            try
            {
                ProcPlay();

            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, ex.Message);
            }

        }
        /// <summary>
        /// Starts playback for the single selected list row: a summary row queues every file in its
        /// voice folder, and a detail row queues its one voice file.
        /// </summary>
        private void ProcPlay()
        {
            // Multiple or zero selections do nothing, so playback always comes from exactly one
            // log entry.
            if (dclv_listView.SelectedItems.Count == 1)
            {
                if (dclv_listView.SelectedItems[0].Tag is dclv_SummaryBase)
                {
                    dclv_SummaryBase SummaryLog;
                    SummaryLog = dclv_listView.SelectedItems[0].Tag as dclv_SummaryBase;
                    // A summary whose voice folder does not exist plays nothing and shows no
                    // message.
                    string folder = SummaryLog.GetVoiceFolder();
                    if (Directory.Exists(folder))
                    {
                        // Every file in the folder is queued, sorted with dclv_TimeStampCompare so
                        // they play in that order; PlayWavFileCore later skips any file that is
                        // not ".wav".
                        string[] fileNames = Directory.GetFiles(folder);
                        dclv_TimeStampCompare tc = new dclv_TimeStampCompare();
                        Array.Sort(fileNames, tc);
                        VoiceFilePlayRequest(fileNames, SummaryLog);
                    }
                }
                // This check is separate from the summary check; a row goes down whichever branch
                // its Tag type matches.
                if (dclv_listView.SelectedItems[0].Tag is dclv_DetailBase)
                {
                    dclv_DetailBase DetailLog;
                    DetailLog = dclv_listView.SelectedItems[0].Tag as dclv_DetailBase;
                    string fileName = DetailLog.GetVoiceFile();
                    // GetVoiceFile is tried first, and GetVoiceFile2 is used only when no file
                    // exists at the first path.
                    if (File.Exists(fileName) == false)
                    {
                        fileName = DetailLog.GetVoiceFile2();
                    }
                    // When neither path exists nothing is queued and the buttons stay as they
                    // were.
                    if (File.Exists(fileName))
                    {
                        string[] fileNames = new string[] { fileName };
                        VoiceFilePlayRequest(fileNames, DetailLog);
                    }
                }
            }
        }

        // Button : Stop
        private void StopButton_Click(object sender, EventArgs e) /// -E- Stop
        {
            try
            {
                VoiceFileStopRequest();
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, ex.Message);
            }
        }

        // Button : Forwad
        private void ForwadButton_Click(object sender, EventArgs e) /// -E- Forwad
        {
            try
            {
                VoiceForwadRequest();
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, ex.Message);
            }

        }

        // Button : Import Discover Log
        private void ImportButton_Click(object sender, EventArgs e) ///  -E- Impot Log
        {
            // Stops playback first so no player is left holding a file while the import runs.
            try
            {
                VoiceFileStopRequest();

                // The tree is rebuilt only when the import form was actually shown, not when
                // either selection dialog was cancelled.
                if (ProcImportLogFormHp() == true)
                {
                    Initialize();
                }
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, ex.Message);
            }
        }
        /// <summary>
        /// Runs a drive dialog, then a destination-folder dialog, then the import form; it returns
        /// true only when both dialogs return OK and the import form has been shown.
        /// </summary>
        private bool ProcImportLogFormHp()
        {
            bool rslt = false;

            SelectHpDriveForm ssf = new SelectHpDriveForm(false);
            // The false argument is passed to the drive dialog's constructor as given.
            if (ssf.ShowDialog() == DialogResult.OK)
            {
                using SelectStoreDirForm ssdf = new SelectStoreDirForm();
                if (ssdf.ShowDialog() == DialogResult.OK)
                {

                    string hpDir = SntlFile.GetTargetRootDirName();
                    // The destination is the log folder and the chosen folder name joined by plain
                    // string concatenation, with no separator added here.
                    string LogDir = SntlFile.GetDiscoveryLogFolder() + ssdf.FolderName;
                    bool moveRecords = ssdf.OptionMove;

                    using ImportDscvryLogHomePatrolForm form = new ImportDscvryLogHomePatrolForm(hpDir, LogDir, moveRecords);
                    form.ShowDialog();
                    // True is set once the import form closes, whatever the form returned.
                    rslt = true;
                }
            }

            return rslt;
        }

        #endregion

        #region Collection Control Event Method
        // TreeView
        private void dclv_TreeView_AfterSelect(object sender, TreeViewEventArgs e) /// -F- TreeView Select Item
        {
            TreeNode Node = e.Node;
            // AfterSelect can arrive without a node, and nothing is redrawn in that case.
            if (Node == null) return;

            Cursor oldcur = Cursor.Current;
            // A wait cursor is shown while the list is rebuilt, and the finally block restores the
            // previous cursor even when the rebuild throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                RenewalListView(e.Node);
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, ex.Message);
            }
            finally
            {
                Cursor.Current = oldcur;
            }
        }
        /// <summary>
        /// Fills the list pane from the selected node's Tag: a collection lists its categories, a
        /// category its sessions, and a session its summary or detail rows depending on the mode
        /// combo.
        /// </summary>
        private void RenewalListView(TreeNode Node)
        {
            // Collections are listed without a Load call, so their CategoryList must already be
            // filled by the database setup.
            if (Node.Tag is dclv_Collection)
            {
                dclv_Collection aCollection;
                aCollection = Node.Tag as dclv_Collection;

                GuiListView<dclv_Collection, dclv_Category> glv;
                glv = new GuiListView<dclv_Collection, dclv_Category>
                    (dclv_listView, aCollection, aCollection.CategoryList);
                glv.SetToControl();
            }

            if (Node.Tag is dclv_Category)
            {
                dclv_Category aCategory;
                aCategory = Node.Tag as dclv_Category;
                // Load runs on every selection, before the session list is read.
                aCategory.Load();

                GuiListView<dclv_Category, dclv_Session_Base> glv;
                glv = new GuiListView<dclv_Category, dclv_Session_Base>
                    (dclv_listView, aCategory, aCategory.SessionList);
                glv.SetToControl();

            }

            // A session loads both its SummerList and DetailList before the view is chosen, and
            // ModeCombobox_SelectedIndexChanged later switches views without loading again.
            if (Node.Tag is dclv_Session_Base)
            {
                dclv_Session_Base aSession;
                aSession = Node.Tag as dclv_Session_Base;
                aSession.Load();

                // Index 0 is "Summary" as added in Initialize, and any other index shows the
                // per-call detail rows.
                if (ModeCombobox.SelectedIndex == 0)
                {
                    GuiListView<dclv_Session_Base, dclv_SummaryBase> glv;
                    glv = new GuiListView<dclv_Session_Base, dclv_SummaryBase>
                            (dclv_listView, aSession, aSession.SummerList);
                    glv.SetToControl();
                }
                else
                {
                    GuiListView<dclv_Session_Base, dclv_DetailBase> glv;
                    glv = new GuiListView<dclv_Session_Base, dclv_DetailBase>
                            (dclv_listView, aSession, aSession.DetailList);
                    glv.SetToControl();
                }
            }
        }

        // TreeView
        private void dclv_TreeView_MouseDown(object sender, MouseEventArgs e) /// -E- Mouse Down
        {
            // A right click selects the node under the pointer before the context menu opens, so
            // Rename and Delete act on the clicked node rather than the previous selection.
            if (e.Button == MouseButtons.Right)
            {
                // GetNodeAt gives null over empty space, which clears the selection, and the tree
                // handlers then show their "Select ..." message.
                dclv_TreeView.SelectedNode = dclv_TreeView.GetNodeAt(e.X, e.Y);
            }
        }
        #endregion
        #region ListView Control Event  Method

        // ListView
        private void dclv_listView_DoubleClick(object sender, EventArgs e)  /// -E- Double Click
        {
            try
            {
                ProcDoubleClickListView();
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, ex.Message);
            }
        }
        private void dclv_listView_KeyDown(object sender, KeyEventArgs e)   /// -E- Key Down ( Enter key )
        {
            try
            {
                // Enter in the list acts the same as a double click.
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Return)
                {
                    ProcDoubleClickListView();
                }
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, ex.Message);
            }
        }

        /// <summary>
        /// Drills down from a list row: the selected tree node is expanded, and if it has children
        /// the child whose data matches the row is selected, which fires AfterSelect and refills
        /// the list one level deeper.
        /// </summary>
        private void ProcDoubleClickListView()
        {
            if (dclv_listView.SelectedItems.Count == 1)
            {
                // The row's Tag is read as the shared node type so it can be matched against child
                // tree node Tags.
                SntlDB_Node Node = dclv_listView.SelectedItems[0].Tag as SntlDB_Node;

                GuiTreeNode node;
                node = dclv_TreeView.SelectedNode as GuiTreeNode;
                // The node is expanded before its child count is checked, so the matching child is
                // visible once it is selected.
                node.Expand();
                // A tree node with no children, such as a session, has nothing deeper to select,
                // so the double click plays the row instead.
                if (node.Nodes.Count == 0)
                {
                    ProcPlay();
                    return;
                }
                GuiTreeNode matchnode;
                // When no child tree node matches the row, the selection stays where it is.
                matchnode = this.GuiTreeView.GetMatchNode(node, Node);
                if (matchnode != null)
                {
                    dclv_TreeView.SelectedNode = matchnode;
                }

            }
        }

        // Control Enble or Disable
        private void dclv_listView_SelectedIndexChanged(object sender, EventArgs e)
        {
            ChangeButtonsStatus();
        }
        private void dclv_listView_Enter(object sender, EventArgs e)
        {
            ChangeButtonsStatus();
        }

        private void dclv_listView_Leave(object sender, EventArgs e)
        {
            ChangeButtonsStatus();
        }
        #endregion


        /// <summary>
        /// Sets the four playback buttons while stopped; during playback it returns at once and
        /// leaves the buttons as PlayWavFileCore set them.
        /// </summary>
        private void ChangeButtonsStatus()
        {
            // Playing / Stoped
            if (VoiceFileIsPalying() == true)
            {
                // Returning here keeps Stop, Rewind and Forward as the current position needs
                // while a file is playing.
                return;
            }
            // Play needs the list to have focus and a selection, so leaving the list disables
            // every button until the user comes back to it.
            if (dclv_listView.Focused == false || dclv_listView.SelectedItems.Count == 0)
            {
                // Stoped
                PlayButton.Enabled = false;
                StopButton.Enabled = false;
                RewindButton.Enabled = false;
                ForwadButton.Enabled = false;
                return;
            }

            // Only the first selected row is checked; Play is enabled for summary and detail rows
            // because only those carry voice files.
            if (dclv_listView.SelectedItems[0].Tag is dclv_SummaryBase || dclv_listView.SelectedItems[0].Tag is dclv_DetailBase)
            {
                // Stoped
                PlayButton.Enabled = true;
                StopButton.Enabled = false;
                RewindButton.Enabled = false;
                ForwadButton.Enabled = false;
                return;
            }
            // Stoped
            PlayButton.Enabled = false;
            StopButton.Enabled = false;
            RewindButton.Enabled = false;
            ForwadButton.Enabled = false;
        }


        #region Controll Associated with Node and List
        // Mode View Changed
        private void ModeCombobox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switches a session's list between summary and detail rows without reloading it,
            // since RenewalListView loaded both lists when the session was selected.
            GuiTreeNode node;
            node = dclv_TreeView.SelectedNode as GuiTreeNode;
            if (node == null) return;

            Cursor oldcur = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {

                // Only session nodes have two views; for collections and categories the mode
                // change leaves the list as it is.
                if (node.Tag is dclv_Session_Base)
                {
                    dclv_Session_Base aSession;
                    aSession = node.Tag as dclv_Session_Base;
                    if (ModeCombobox.SelectedIndex == 0)
                    {
                        GuiListView<dclv_Session_Base, dclv_SummaryBase> glv;
                        glv = new GuiListView<dclv_Session_Base, dclv_SummaryBase>
                                (dclv_listView, aSession, aSession.SummerList);
                        glv.SetToControl();
                    }
                    else
                    {
                        GuiListView<dclv_Session_Base, dclv_DetailBase> glv;
                        glv = new GuiListView<dclv_Session_Base, dclv_DetailBase>
                                (dclv_listView, aSession, aSession.DetailList);
                        glv.SetToControl();
                    }

                }
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, ex.Message);
            }
            finally
            {
                Cursor.Current = oldcur;
            }

        }

        // Tree Node Rename
        private void TreeRename_Button_Click(object sender, EventArgs e)
        {

            try
            {
                GuiTreeNode GuiNode;
                GuiNode = dclv_TreeView.SelectedNode as GuiTreeNode;
                if (GuiNode == null)
                {
                    SentinelMessage.Show("Select Collection or Session Node.");
                    return;
                }
                TreeRename_Button_ClickCore(GuiNode);
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, ex.Message);
            }
        }
        /// <summary>
        /// Renames a collection or session through its input dialog, passing the sibling list so
        /// the dialog can see the names already used.
        /// </summary>
        private void TreeRename_Button_ClickCore(GuiTreeNode Node) /// -E- Session Rename
        {

            if (Node.Tag is dclv_Collection)
            {
                dclv_Collection Collection;
                Collection = Node.Tag as dclv_Collection;
                string oldname = Collection.NameTag.ToString();

                using InputdclvCollectionNameForm form = new InputdclvCollectionNameForm(oldname, dclvLogDatabase.CollectionList);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Accepting the dialog with the same name writes nothing; otherwise the data
                    // object is renamed first and only then the tree text is updated.
                    if (form.NewName != oldname)
                    {
                        Collection.Rename(form.NewName);
                        Node.Text = form.NewName;
                        return;
                    }
                }
                return;
            }

            // Category nodes fall through to the message below, so categories are never renamed
            // here.
            if (Node.Tag is dclv_Session_Base)
            {
                dclv_Session_Base Session;
                Session = Node.Tag as dclv_Session_Base;
                dclv_Category Category;
                // A session's Parent is expected to be a category, whose SessionList is passed to
                // the dialog as the sibling set.
                Category = Session.Parent as dclv_Category;
                string oldname = Session.NameTag.ToString();

                using InputdclvSessionNameForm form = new InputdclvSessionNameForm(Session.NameTag.ToString(), Category.SessionList);
                if (form.ShowDialog() == DialogResult.OK)
                {
                    if (form.NewName != oldname)
                    {
                        Session.Rename(form.NewName);
                        Node.Text = form.NewName;
                        return;
                    }
                }
                return;
            }
            SentinelMessage.Show("Select Collection or Session Node.");
        }

        // List Node Rename 
        private void ListRename_Button_Click(object sender, EventArgs e)
        {
            try
            {
                ListRename_Button_ClickCore();
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, ex.Message);
            }
        }
        /// <summary>
        /// Renames the first selected list row when it is a session, then refreshes both panes so
        /// the new name shows in each.
        /// </summary>
        private void ListRename_Button_ClickCore()
        {
            if (dclv_listView.SelectedItems.Count > 0)
            {
                ListViewItem Item = dclv_listView.SelectedItems[0];
                // Only session rows can be renamed from the list; every other row falls through to
                // the message.
                if (Item.Tag is dclv_Session_Base)
                {
                    dclv_Session_Base Session;
                    Session = dclv_listView.SelectedItems[0].Tag as dclv_Session_Base;
                    dclv_Category Category;
                    Category = Session.Parent as dclv_Category;
                    string oldname = Session.NameTag.ToString();
                    using InputdclvSessionNameForm form = new InputdclvSessionNameForm(oldname, Category.SessionList);
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        if (form.NewName != oldname)
                        {
                            Session.Rename(form.NewName);
                            // The list refresh only rewrites cells backed by an active ItemClass,
                            // so the name cell must be one of those for the new name to appear.
                            RefreshListView(dclv_listView);
                            // The selected tree node here is the category whose sessions are
                            // listed, so refreshing its children updates the renamed session's
                            // tree text.
                            RefreshTreeNode(dclv_TreeView.SelectedNode);
                        }
                    }
                    return;
                }
            }
            SentinelMessage.Show("Select Collection or Session Node.");
        }

        // Tree Node Delete 
        private void TreeDelete_Button_Click(object sender, EventArgs e)
        {
            try
            {
                GuiTreeNode GuiNode;
                GuiNode = dclv_TreeView.SelectedNode as GuiTreeNode;
                if (GuiNode == null)
                {
                    SentinelMessage.Show("Select Session Node.");
                    return;
                }
                TreeDelete_Button_ClickCore(GuiNode);
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, ex.Message);
            }
        }
        /// <summary>
        /// Deletes whatever the selected tree node holds after a confirmation; a collection is
        /// removed together with its tree node, a category loses all its sessions but keeps its own
        /// node, and a session removes just itself.
        /// </summary>
        private void TreeDelete_Button_ClickCore(GuiTreeNode Node) /// -E- Delete Log Records
        {
            if (Node.Tag is dclv_Collection)
            {
                // The confirmation gets the node and a count of 1 for a single item.
                if (SentinelMessage.ShowDeleteConfirmDialog(Node.Tag as SntlDB_Node, 1) == DialogResult.Yes)
                {
                    dclv_Collection Collection;
                    Collection = Node.Tag as dclv_Collection;
                    // Storage is removed first and then the in-memory entry, so a throwing Remove
                    // leaves the collection still listed.
                    Collection.Remove();
                    dclvLogDatabase.CollectionList.Remove(Collection);
                    dclv_listView.Items.Clear();
                    dclv_TreeView.Nodes.Remove(Node);
                    return;
                }
            }
            else if (Node.Tag is dclv_Category)
            {
                // A category is deleted only when the list shows at least one row; the list holds
                // that category's sessions because selecting the node filled it.
                if (dclv_listView.Items.Count > 0)
                {
                    // The first list row stands for the whole set in the dialog, and the row count
                    // becomes the number confirmed.
                    if (SentinelMessage.ShowDeleteConfirmDialog
                        (dclv_listView.Items[0].Tag as SntlDB_Node, dclv_listView.Items.Count) == DialogResult.Yes)
                    {
                        dclv_Category Category;
                        Category = Node.Tag as dclv_Category;
                        // After the category's data is removed, the list rows and all child tree
                        // nodes go, but the category node stays in the tree.
                        Category.Remove();
                        dclv_listView.Items.Clear();
                        Node.Nodes.Clear();
                        return;
                    }
                }
            }
            else if (Node.Tag is dclv_Session_Base)
            {
                if (SentinelMessage.ShowDeleteConfirmDialog(Node.Tag as SntlDB_Node, 1) == DialogResult.Yes)
                {
                    dclv_Session_Base session;
                    session = Node.Tag as dclv_Session_Base;
                    // The tree node is removed before the data, so the tree no longer offers the
                    // session even if Remove throws.
                    Node.Remove();
                    session.Remove();
                    return;
                }
            }
            else
            {
                SentinelMessage.Show("Select Collection or Run Result Node.");
            }
        }

        // List Node Delete 
        private void ListDelete_Button_Click(object sender, EventArgs e)
        {
            try
            {
                ListDelete_Button_ClickCore();
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, ex.Message);
            }
        }
        /// <summary>
        /// Deletes every selected list row, whether sessions, summaries or details, after one
        /// confirmation, and saves the parent session when summaries or details were removed.
        /// </summary>
        private void ListDelete_Button_ClickCore() /// -E- Delete Log Records
        {
            // The first flag records that any row was deleted and the second that a summary or
            // detail was removed and a save is needed.
            bool Anguish = false;
            bool Neurotic = false;

            // The selection is copied first because removing items from the list changes
            // SelectedItems while it is being walked.
            List<ListViewItem> itemList; 
            itemList = new List<ListViewItem>();
            foreach (ListViewItem Item in dclv_listView.SelectedItems)
            {
                itemList.Add(Item);
            }

            if (itemList.Count > 0)
            {
                // Only the first row's type decides whether the dialog appears, and the full
                // selection count is passed as the number to delete.
                if (itemList[0].Tag is dclv_Session_Base || itemList[0].Tag is dclv_SummaryBase || itemList[0].Tag is dclv_DetailBase)
                {
                    if (SentinelMessage.ShowDeleteConfirmDialog(itemList[0].Tag as SntlDB_Node, itemList.Count) != DialogResult.Yes)
                    {
                        return;
                    }
                }
            }

            dclv_Session_Base Session;
            Session = null;

            // Rows are handled one at a time, and each branch removes the row from the list before
            // deleting its data.
            foreach (ListViewItem Item in itemList)
            {

                if (Item.Tag is dclv_Session_Base)
                {
                    Session = Item.Tag as dclv_Session_Base;

                    dclv_listView.Items.Remove(Item);
                    // Session rows also lose their matching child under the selected tree node,
                    // keeping the tree and the list in step.
                    DeleteMatchNode(dclv_TreeView.SelectedNode, Session);
                    Session.Remove();
                    Anguish = true;
                }

                // Summary and detail rows record their parent in Session so one save can follow
                // the loop.
                if (Item.Tag is dclv_SummaryBase)
                {
                    dclv_SummaryBase Summary = Item.Tag as dclv_SummaryBase;
                    Session = Summary.Parent as dclv_Session_Base;

                    dclv_listView.Items.Remove(Item);
                    Summary.Remove();
                    Neurotic = true;
                    Anguish = true;
                }
                if (Item.Tag is dclv_DetailBase)
                {
                    dclv_DetailBase Detail = Item.Tag as dclv_DetailBase;
                    Session = Detail.Parent as dclv_Session_Base;

                    dclv_listView.Items.Remove(Item);
                    Detail.Remove();
                    Neurotic = true;
                    Anguish = true;
                }
            }
            // Only the last row's parent is saved, which matches every row when all come from the
            // one session on display.
            if ( Neurotic == true)
            {
                Session.Save();
            }
            
            // If no row matched a deletable type, nothing was removed and the user is told what to
            // pick.
            if (Anguish == false)
            {
                SentinelMessage.Show("Select Session Node.");
                return;
            }
        }

        /// <summary>
        /// Removes each direct child of EntryNode whose Tag is the same object as del; no deeper
        /// levels are searched.
        /// </summary>
        private void DeleteMatchNode(TreeNode EntryNode, SntlDB_Node del)
        {
            // The loop runs backwards so RemoveAt does not shift the indexes still to be visited.
            for (int loop = EntryNode.Nodes.Count - 1; loop >= 0; loop--)
            {
                if (EntryNode.Nodes[loop].Tag == del)
                {
                    EntryNode.Nodes.RemoveAt(loop);
                }
            }
        }

        /// <summary>
        /// Enables the list menu's Rename and Delete according to what the tree has selected: both
        /// for a category, which lists sessions, Delete only for a session, and neither otherwise.
        /// </summary>
        private void List_ContextMenu_Opening(object sender, CancelEventArgs e)
        {
            ListRename_Button.Enabled = false;
            ListDelete_Button.Enabled = false;
            GuiTreeNode node;
            node = dclv_TreeView.SelectedNode as GuiTreeNode;
            if (node == null) return;
            // With a collection selected both stay disabled, so categories cannot be renamed or
            // deleted from the list.
            if (node.Tag is dclv_Category)
            {
                ListRename_Button.Enabled = true;
                ListDelete_Button.Enabled = true;
            }
            if (node.Tag is dclv_Session_Base)
            {
                ListRename_Button.Enabled = false;
                ListDelete_Button.Enabled = true;
            }
        }

        #endregion

        #region Voice Playing Method
        /// <summary>
        /// Starts a new queue at its first file and records the log entry that supplies the status
        /// label text.
        /// </summary>
        private void VoiceFilePlayRequest(string[] WavFileList, HpDB_Node LogNode)
        {
            PlayFileList = WavFileList;
            PlayIndex = 0;
            PlayNode = LogNode;
            PlayWavFileCore();
        }
        /// <summary>
        /// Stopping is a play call with a null queue, so the same core code releases the player,
        /// stops the timer and resets the buttons.
        /// </summary>
        private void VoiceFileStopRequest()
        {
            PlayFileList = null;
            PlayIndex = 0;
            PlayWavFileCore();
        }
        /// <summary>
        /// Skips to the next file only when one exists; with 3 files at index 1, 3 &gt; 2 moves to
        /// index 2, and at index 2, 3 &gt; 3 is false so nothing happens.
        /// </summary>
        private void VoiceForwadRequest()
        {
            if (PlayFileList != null)
            {
                if (PlayFileList.Length > PlayIndex + 1)
                {
                    PlayIndex++;
                    PlayWavFileCore();
                }
            }
        }
        /// <summary>
        /// Moves back one file; at index 0, or when stopped, the call does nothing.
        /// </summary>
        private void VoiceFileRewindRequest()
        {
            if (PlayFileList != null)
            {
                if (PlayIndex > 0)
                {
                    PlayIndex--;
                    PlayWavFileCore();
                }
            }
        }
        /// <summary>
        /// A non-null queue is the only playing flag, so a queue stuck on a file that could not
        /// play still counts as playing.
        /// </summary>
        private bool VoiceFileIsPalying()
        {
            return (PlayFileList != null);
        }

        /// <summary>
        /// Moves playback to PlayIndex: stops the timer and any current player, then either resets
        /// for a stopped state, plays the indexed file and schedules the next step, or ends the
        /// queue when the index is past the last file.
        /// </summary>
        private void PlayWavFileCore()
        {
            // The timer is stopped first so a pending tick cannot move the index while the next
            // file is being set up.
            PlayTimer.Stop();
            PlayingName.Text = "";
            // The old player is stopped and disposed before a new one is made, which also silences
            // it when the queue was cleared.
            if (wavePlayer != null)
            {
                wavePlayer.Stop();
                wavePlayer.Dispose();
                wavePlayer = null;
            }
            // A null queue is the stopped state; the buttons go back to their selection-based
            // values.
            if (PlayFileList == null)
            {
                ChangeButtonsStatus();
                return;
            }
            // Rewind and Forward are enabled only when a previous or next file exists; with 4
            // files at index 0, Rewind is off and Forward is on.
            PlayButton.Enabled = false;
            StopButton.Enabled = true;
            RewindButton.Enabled = (PlayIndex > 0);
            ForwadButton.Enabled = (PlayFileList.Length > PlayIndex + 1);
            // An index equal to the length means the timer has stepped past the last file, so the
            // else branch ends the queue.
            if (PlayFileList.Length > PlayIndex)
            {
                string fileName;
                fileName = PlayFileList[PlayIndex];
                if (File.Exists(fileName))
                {
                    string Ext;
                    Ext = Path.GetExtension(fileName);
                    // The extension check is case-sensitive; a missing file or one not ending in
                    // exactly ".wav" starts no timer, so the queue waits on that index until a
                    // button moves it.
                    if (Ext == ".wav")
                    {
                        string LabelText;
                        LabelText = MakeVoiceInfo(fileName);
                        PlayingName.Text = LabelText;
                        // SoundPlayer.Play returns at once and plays on another thread, so the
                        // timer below is what advances the queue.
                        wavePlayer = new SoundPlayer(fileName);
                        wavePlayer.Play();
                        FileInfo fileInfo;
                        fileInfo = new FileInfo(fileName);
                        // The tick delay comes from the file size in bytes, in whole 20 ms steps;
                        // a 32,000-byte file gives 32000/320 = 100, plus 1, times 20 = 2,020 ms.
                        long Interval = fileInfo.Length;
                        // The added 1 keeps the interval above zero even for a file under 320
                        // bytes, giving at least 20 ms.
                        Interval = (Interval / 320 + 1) * 20;
                        PlayTimer.Interval = (int)Interval;
                        PlayTimer.Start();
                    }
                }
            }
            else
            {
                // Clearing the queue here marks playback finished, which re-enables Play through
                // ChangeButtonsStatus.
                PlayFileList = null;
                ChangeButtonsStatus();
            }
        }

        /// <summary>
        /// Builds the status text as "File :" plus the file name, prefixed by time stamp and call
        /// details taken from the matching detail record when one is found.
        /// </summary>
        private string MakeVoiceInfo(string file)
        {
            string _FileName = "File :" + Path.GetFileName(file);

            dclv_DetailBase Detail = null;
            // For a summary the detail is found by searching its parent session for a record whose
            // voice path equals this file; for a detail entry the entry itself is used.
            if (PlayNode is dclv_SummaryBase)
            {
                dclv_SummaryBase Summary;
                Summary = PlayNode as dclv_SummaryBase;
                // A file with no matching record leaves Detail null, and the label shows only the
                // file name.
                Detail = SearchDetailLog(file, Summary.Parent as dclv_Session_Base);
            }
            else if (PlayNode is dclv_DetailBase)
            {
                Detail = PlayNode as dclv_DetailBase;
            }
            string LogInfo = null;
            if (Detail is dclv_DetailConv)
            {
                dclv_DetailConv CnvDtl;
                CnvDtl = Detail as dclv_DetailConv;
                LogInfo = CnvDtl.TimeStamp.ToGuiString() + "     "
                      + CnvDtl.Frequency.ToString() + "MHz "
                      + CnvDtl.Modulation.ToString() + " " + CnvDtl.AudioMode.ToString();
                string Option;
                Option = CnvDtl.AudioOption.ToString();
                // The audio option is appended in brackets unless its text is "none" in any letter
                // case.
                if (Option.ToLower() != "none")
                {
                    LogInfo = LogInfo + "(" + Option + ")";
                }
            }
            else if (Detail is dclv_DetailTrunk)
            {
                dclv_DetailTrunk TrnkDtl;
                TrnkDtl = Detail as dclv_DetailTrunk;
                LogInfo = TrnkDtl.TimeStamp.ToGuiString() + "     "
                          + "TGID:" + TrnkDtl.Tgid.ToString();
                // Unit ID and audio type are appended only when IsActive reports them as set, so
                // unset values leave no empty labels.
                if (TrnkDtl.UnitId.IsActive() == true)
                {
                    LogInfo = LogInfo + "   Unit ID:" + TrnkDtl.UnitId.ToString();
                }
                if (TrnkDtl.AudioType.IsActive() == true)
                {
                    LogInfo = LogInfo + "   " + TrnkDtl.AudioType.ToString();

                }
            }
            // With no detail text, the plain "File :" text is returned.
            if (string.IsNullOrEmpty(LogInfo) == false)
            {
                _FileName = LogInfo + "     " + _FileName;
            }
            return _FileName;
        }
        /// <summary>
        /// Returns the first detail in the session whose primary or secondary voice path equals
        /// file exactly as a string, or null.
        /// </summary>
        private dclv_DetailBase SearchDetailLog(string file, dclv_Session_Base Session)
        {
            foreach (dclv_DetailBase dtl in Session.DetailList)
            {
                if (dtl.GetVoiceFile() == file) return dtl;
                if (dtl.GetVoiceFile2() == file) return dtl;
            }
            return null;
        }
        /// <summary>
        /// Each tick means the current file's estimated time has passed; stepping the index plays
        /// the next file, or ends the queue after the last.
        /// </summary>
        private void PlayTimer_Tick(object sender, EventArgs e)  /// -E- Timer
        {
            try
            {
                // PlayWavFileCore stops the timer first, so a slow file setup cannot make the
                // ticks pile up.
                PlayIndex++;
                PlayWavFileCore();
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, ex.Message);
            }
        }
        /// <summary>
        /// Stopping on close releases the player and timer before the form goes away.
        /// </summary>
        private void DiscoveryLogViewer_FormClosing(object sender, FormClosingEventArgs e)
        {
            VoiceFileStopRequest();
        }
        #endregion

        /// <summary>
        /// Check marks are set from the global format each time the menu opens, so they match
        /// changes made elsewhere.
        /// </summary>
        private void motorolaTGIDFormatToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            decimalToolStripMenuItem.Checked = (Database.MotTgidFormat == MotTgidFormat.Decimal);
            hexDecimalToolStripMenuItem.Checked = !decimalToolStripMenuItem.Checked;
        }

        /// <summary>
        /// The format is a global Database setting; after changing it, the visible cells are
        /// rewritten in the new format without reloading any data.
        /// </summary>
        private void decimalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.MotTgidFormat = MotTgidFormat.Decimal;
            decimalToolStripMenuItem.Checked = (Database.MotTgidFormat == MotTgidFormat.Decimal);
            hexDecimalToolStripMenuItem.Checked = !decimalToolStripMenuItem.Checked;
            RefreshListView(dclv_listView);
        }

        private void hexDecimalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.MotTgidFormat = MotTgidFormat.Hex;
            decimalToolStripMenuItem.Checked = (Database.MotTgidFormat == MotTgidFormat.Decimal);
            hexDecimalToolStripMenuItem.Checked = !decimalToolStripMenuItem.Checked;
            RefreshListView(dclv_listView);
        }

        /// <summary>
        /// Works the same way as the TGID format menu above, for the AFS and decimal choices.
        /// </summary>
        private void eDACSTGIDFormatToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            afsFormatToolStripMenuItem.Checked = (Database.EdcTgidFormat == EdcTgidFormat.Afs);
            decimalFormatToolStripMenuItem.Checked = !afsFormatToolStripMenuItem.Checked;
        }

        private void afsFormatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.EdcTgidFormat = EdcTgidFormat.Afs;
            afsFormatToolStripMenuItem.Checked = (Database.EdcTgidFormat == EdcTgidFormat.Afs);
            decimalFormatToolStripMenuItem.Checked = !afsFormatToolStripMenuItem.Checked;
            RefreshListView(dclv_listView);
        }

        private void decimalFormatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.EdcTgidFormat = EdcTgidFormat.Dec;
            afsFormatToolStripMenuItem.Checked = (Database.EdcTgidFormat == EdcTgidFormat.Afs);
            decimalFormatToolStripMenuItem.Checked = !afsFormatToolStripMenuItem.Checked;
            RefreshListView(dclv_listView);
        }

        /// <summary>
        /// Works the same way as the TGID format menus, for the DMS and degree location choices.
        /// </summary>
        private void locationFormatToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            dmsToolStripMenuItem.Checked = (Database.LocationFormat == LocFormat.Dms);
            degToolStripMenuItem.Checked = !dmsToolStripMenuItem.Checked;
        }



        private void dMSDDDMMSSssToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.LocationFormat = LocFormat.Dms;
            dmsToolStripMenuItem.Checked = (Database.LocationFormat == LocFormat.Dms);
            degToolStripMenuItem.Checked = !dmsToolStripMenuItem.Checked;
            RefreshListView(dclv_listView);
        }

        private void dEGDDDddddddToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Database.LocationFormat = LocFormat.Deg;
            dmsToolStripMenuItem.Checked = (Database.LocationFormat == LocFormat.Dms);
            degToolStripMenuItem.Checked = !dmsToolStripMenuItem.Checked;
            RefreshListView(dclv_listView);
        }
        #region Refresh
        /// <summary>
        /// Re-renders cells in place: every sub-item whose Tag is an ItemClass gets its current
        /// ToString text, so a changed display format or a renamed object shows up without
        /// rebuilding the list.
        /// </summary>
        private void RefreshListView(ListView control) /// -E- ListView Refresh
        {
            Cursor oldcur = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // BeginUpdate and EndUpdate hold off redrawing until all cells are written, and the
            // wait cursor is restored afterwards.
            control.BeginUpdate();
            foreach (ListViewItem item in control.Items)
            {

                for (int i = 0; i < item.SubItems.Count; i++)
                {
                    if (item.SubItems[i].Tag is ItemClass)
                    {
                        ItemClass logitem = item.SubItems[i].Tag as ItemClass;
                        string cellitem = item.SubItems[i].Text;
                        // Inactive items are left as they are, and cells whose text already
                        // matches are not written again.
                        if (logitem.IsActive())
                        {
                            if (logitem.ToString() != cellitem)
                            {
                                item.SubItems[i].Text = logitem.ToString();
                            }
                        }
                    }
                }
            }
            control.EndUpdate();

            Cursor.Current = oldcur;
        }

        /// <summary>
        /// Sets the node's text and each direct child's text from the NameTag of the data in its
        /// Tag; nodes whose Tag is not that type are left alone.
        /// </summary>
        private void RefreshTreeNode(TreeNode node)
        {
            if (node.Tag is HpDB_Node)
            {
                HpDB_Node aNode = node.Tag as HpDB_Node;
                node.Text = aNode.NameTag.ToString();
            }
            // Only one level of children is refreshed, which is enough for a renamed session under
            // its category.
            foreach (TreeNode Node in node.Nodes)
            {
                if (Node.Tag is HpDB_Node)
                {
                    HpDB_Node aNode = Node.Tag as HpDB_Node;
                    if (Node.Text != aNode.NameTag.ToString())
                    {
                        Node.Text = aNode.NameTag.ToString();
                    }
                }
            }

        }
        #endregion
        /// <summary>
        /// In-place label editing is always cancelled, so renames go only through the dialogs that
        /// update the data.
        /// </summary>
        private void dclv_listView_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            e.CancelEdit = true;
        }

        /// <summary>
        /// Sorts the rows once by the clicked column with the shared comparer.
        /// </summary>
        private void dclv_listView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            listViewItemSorter.Column = e.Column;
            // Assigning the sorter sorts the items at once.
            dclv_listView.ListViewItemSorter = listViewItemSorter;
            // Clearing the sorter afterwards leaves the sorted order in place while rows added
            // later are not sorted.
            dclv_listView.ListViewItemSorter = null;
        }

        /// <summary>
        /// Copies the selected rows as tab-separated text, one line per row; no selection raises an
        /// exception that the catch below turns into an error message.
        /// </summary>
        private void copyToClipboardToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                StringBuilder sb = new StringBuilder();

                ListView listView;
                listView = dclv_listView;

                if (listView.SelectedItems.Count <= 0)
                {
                    throw new ApplicationException
                       (SentinelMessage.GetMessage(SntlMsgId.ErrorNonSelectedCell));
                }

                // Each row's cells get a tab after them; cells "A" and "B" give "A\tB\t", the
                // trailing tab is cut and "\n" added, giving "A\tB\n".
                foreach (ListViewItem item in listView.SelectedItems)
                {
                    for (int i = 0; i < item.SubItems.Count; i++)
                    {
                        sb.Append(item.SubItems[i].Text + "\t");
                    }
                    // This removes the last character of the whole text built so far, which is the
                    // row's trailing tab.
                    if (sb.Length > 0)
                    {
                        sb.Remove(sb.Length - 1, 1);
                    }
                    sb.Append("\n");
                }
                // The completion message is shown only after the clipboard call returns.
                System.Windows.Forms.Clipboard.SetText(sb.ToString());

                SentinelMessage.Show(SntlMsgId.CompleteCopyToClipboard, SntlMsgLevel.Information);
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, ex.Message);
            }
        }

        /// <summary>
        /// Selects every row one at a time; each change raises SelectedIndexChanged, which
        /// refreshes the buttons.
        /// </summary>
        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ListView listView;
            listView = dclv_listView;
            foreach (ListViewItem item in listView.Items)
            {
                item.Selected = true;
            }
        }

        #region Designer
        /// <summary>
        /// Container for the timer and both context menus, which are created with it and so
        /// disposed together in Dispose.
        /// </summary>
        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton RewindButton;
        private ToolStripButton PlayButton;
        private ToolStripButton ForwadButton;
        private ToolStripComboBox ModeCombobox;
        private ToolStripButton ImportButton;
        private StatusStrip StatusBar;
        private SplitContainer splitContainer1;
        private TreeView dclv_TreeView;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripLabel toolStripLabel1;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripSeparator toolStripSeparator1;
        private ListView dclv_listView;
        private ContextMenuStrip Tree_ContextMenu;
        private ToolStripMenuItem TreeRename_Button;
        private ToolStripMenuItem TreeDelete_Button;
        /// <summary>
        /// Windows Forms timer, so its Tick runs on the UI thread and can touch the controls and
        /// playback fields directly.
        /// </summary>
        private System.Windows.Forms.Timer PlayTimer;
        private ToolStripButton StopButton;
        private ToolStripDropDownButton toolStripDropDownButton1;
        private ToolStripMenuItem motorolaTGIDFormatToolStripMenuItem;
        private ToolStripMenuItem eDACSTGIDFormatToolStripMenuItem;
        private ToolStripMenuItem locationFormatToolStripMenuItem;
        private ToolStripMenuItem decimalToolStripMenuItem;
        private ToolStripMenuItem hexDecimalToolStripMenuItem;
        private ToolStripMenuItem afsFormatToolStripMenuItem;
        private ToolStripMenuItem decimalFormatToolStripMenuItem;
        private ToolStripMenuItem dmsToolStripMenuItem;
        private ToolStripMenuItem degToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator4;
        private ContextMenuStrip List_ContextMenu;
        private ToolStripMenuItem ListRename_Button;
        private ToolStripMenuItem ListDelete_Button;
        private ToolStripMenuItem copyToClipboardToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem selectAllToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;
        private ToolStripStatusLabel PlayingName;

        /// <summary>
        /// Disposes the components container and then the base form; the SoundPlayer is not part of
        /// the container and is released by the stop request on close.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds all the controls and wires each event handler used above; the client size is read
        /// from the application settings and bound back to them, so the window size is kept across
        /// sessions.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DiscoveryLogViewer));
            this.toolStrip1 = new ToolStrip();
            this.StopButton = new ToolStripButton();
            this.RewindButton = new ToolStripButton();
            this.PlayButton = new ToolStripButton();
            this.ForwadButton = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolStripLabel1 = new ToolStripLabel();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.ModeCombobox = new ToolStripComboBox();
            this.toolStripDropDownButton1 = new ToolStripDropDownButton();
            this.motorolaTGIDFormatToolStripMenuItem = new ToolStripMenuItem();
            this.decimalToolStripMenuItem = new ToolStripMenuItem();
            this.hexDecimalToolStripMenuItem = new ToolStripMenuItem();
            this.eDACSTGIDFormatToolStripMenuItem = new ToolStripMenuItem();
            this.afsFormatToolStripMenuItem = new ToolStripMenuItem();
            this.decimalFormatToolStripMenuItem = new ToolStripMenuItem();
            this.locationFormatToolStripMenuItem = new ToolStripMenuItem();
            this.dmsToolStripMenuItem = new ToolStripMenuItem();
            this.degToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.ImportButton = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.StatusBar = new StatusStrip();
            this.PlayingName = new ToolStripStatusLabel();
            this.splitContainer1 = new SplitContainer();
            this.dclv_TreeView = new TreeView();
            this.Tree_ContextMenu = new ContextMenuStrip(this.components);
            this.TreeDelete_Button = new ToolStripMenuItem();
            this.TreeRename_Button = new ToolStripMenuItem();
            this.dclv_listView = new ListView();
            this.List_ContextMenu = new ContextMenuStrip(this.components);
            this.selectAllToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.copyToClipboardToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.ListDelete_Button = new ToolStripMenuItem();
            this.ListRename_Button = new ToolStripMenuItem();
            this.PlayTimer = new System.Windows.Forms.Timer(this.components);
            this.toolStrip1.SuspendLayout();
            this.StatusBar.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.Tree_ContextMenu.SuspendLayout();
            this.List_ContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.StopButton,
            this.RewindButton,
            this.PlayButton,
            this.ForwadButton,
            this.toolStripSeparator2,
            this.toolStripLabel1,
            this.toolStripSeparator3,
            this.ModeCombobox,
            this.toolStripDropDownButton1,
            this.toolStripSeparator1,
            this.ImportButton,
            this.toolStripSeparator4});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(784, 26);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // StopButton
            // 
            this.StopButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.StopButton.Image = global::HomePatrol_Sentinel.Properties.Resources.Stop;
            this.StopButton.ImageTransparentColor = Color.Magenta;
            this.StopButton.Name = "StopButton";
            this.StopButton.Size = new Size(23, 23);
            this.StopButton.Text = "Stop";
            this.StopButton.Click += new EventHandler(this.StopButton_Click);
            // 
            // RewindButton
            // 
            this.RewindButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.RewindButton.Image = global::HomePatrol_Sentinel.Properties.Resources.Previous;
            this.RewindButton.ImageTransparentColor = Color.Magenta;
            this.RewindButton.Name = "RewindButton";
            this.RewindButton.Size = new Size(23, 23);
            this.RewindButton.Tag = "";
            this.RewindButton.Text = "Rewind Conversation";
            this.RewindButton.Click += new EventHandler(this.RewindButton_Click);
            // 
            // PlayButton
            // 
            this.PlayButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.PlayButton.Image = global::HomePatrol_Sentinel.Properties.Resources.Play;
            this.PlayButton.ImageTransparentColor = Color.Magenta;
            this.PlayButton.Name = "PlayButton";
            this.PlayButton.Size = new Size(23, 23);
            this.PlayButton.Text = "Play";
            this.PlayButton.Click += new EventHandler(this.PlayButton_Click);
            // 
            // ForwadButton
            // 
            this.ForwadButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.ForwadButton.Image = global::HomePatrol_Sentinel.Properties.Resources.Next;
            this.ForwadButton.ImageTransparentColor = Color.Magenta;
            this.ForwadButton.Name = "ForwadButton";
            this.ForwadButton.Size = new Size(23, 23);
            this.ForwadButton.Text = "Forwad Conversation";
            this.ForwadButton.Click += new EventHandler(this.ForwadButton_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 26);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Size = new Size(52, 23);
            this.toolStripLabel1.Text = "           ";
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 26);
            // 
            // ModeCombobox
            // 
            this.ModeCombobox.Name = "ModeCombobox";
            this.ModeCombobox.Size = new Size(121, 26);
            this.ModeCombobox.SelectedIndexChanged += new EventHandler(this.ModeCombobox_SelectedIndexChanged);
            // 
            // toolStripDropDownButton1
            // 
            this.toolStripDropDownButton1.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolStripDropDownButton1.DropDownItems.AddRange(new ToolStripItem[] {
            this.motorolaTGIDFormatToolStripMenuItem,
            this.eDACSTGIDFormatToolStripMenuItem,
            this.locationFormatToolStripMenuItem});
            this.toolStripDropDownButton1.Image = global::HomePatrol_Sentinel.Properties.Resources.Setting;
            this.toolStripDropDownButton1.ImageTransparentColor = Color.Magenta;
            this.toolStripDropDownButton1.Name = "toolStripDropDownButton1";
            this.toolStripDropDownButton1.Size = new Size(29, 23);
            this.toolStripDropDownButton1.Text = "View Options";
            // 
            // motorolaTGIDFormatToolStripMenuItem
            // 
            this.motorolaTGIDFormatToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.decimalToolStripMenuItem,
            this.hexDecimalToolStripMenuItem});
            this.motorolaTGIDFormatToolStripMenuItem.Name = "motorolaTGIDFormatToolStripMenuItem";
            this.motorolaTGIDFormatToolStripMenuItem.Size = new Size(236, 22);
            this.motorolaTGIDFormatToolStripMenuItem.Text = "Mot/P25/DMR TGID Format";
            this.motorolaTGIDFormatToolStripMenuItem.DropDownOpening += new EventHandler(this.motorolaTGIDFormatToolStripMenuItem_DropDownOpening);
            // 
            // decimalToolStripMenuItem
            // 
            this.decimalToolStripMenuItem.Name = "decimalToolStripMenuItem";
            this.decimalToolStripMenuItem.Size = new Size(151, 22);
            this.decimalToolStripMenuItem.Text = "Decimal";
            this.decimalToolStripMenuItem.Click += new EventHandler(this.decimalToolStripMenuItem_Click);
            // 
            // hexDecimalToolStripMenuItem
            // 
            this.hexDecimalToolStripMenuItem.Name = "hexDecimalToolStripMenuItem";
            this.hexDecimalToolStripMenuItem.Size = new Size(151, 22);
            this.hexDecimalToolStripMenuItem.Text = "Hexadecimal";
            this.hexDecimalToolStripMenuItem.Click += new EventHandler(this.hexDecimalToolStripMenuItem_Click);
            // 
            // eDACSTGIDFormatToolStripMenuItem
            // 
            this.eDACSTGIDFormatToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.afsFormatToolStripMenuItem,
            this.decimalFormatToolStripMenuItem});
            this.eDACSTGIDFormatToolStripMenuItem.Name = "eDACSTGIDFormatToolStripMenuItem";
            this.eDACSTGIDFormatToolStripMenuItem.Size = new Size(236, 22);
            this.eDACSTGIDFormatToolStripMenuItem.Text = "EDACS TGID Format";
            this.eDACSTGIDFormatToolStripMenuItem.DropDownOpening += new EventHandler(this.eDACSTGIDFormatToolStripMenuItem_DropDownOpening);
            // 
            // afsFormatToolStripMenuItem
            // 
            this.afsFormatToolStripMenuItem.Name = "afsFormatToolStripMenuItem";
            this.afsFormatToolStripMenuItem.Size = new Size(170, 22);
            this.afsFormatToolStripMenuItem.Text = "AFS Format";
            this.afsFormatToolStripMenuItem.Click += new EventHandler(this.afsFormatToolStripMenuItem_Click);
            // 
            // decimalFormatToolStripMenuItem
            // 
            this.decimalFormatToolStripMenuItem.Name = "decimalFormatToolStripMenuItem";
            this.decimalFormatToolStripMenuItem.Size = new Size(170, 22);
            this.decimalFormatToolStripMenuItem.Text = "Decimal Format";
            this.decimalFormatToolStripMenuItem.Click += new EventHandler(this.decimalFormatToolStripMenuItem_Click);
            // 
            // locationFormatToolStripMenuItem
            // 
            this.locationFormatToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.dmsToolStripMenuItem,
            this.degToolStripMenuItem});
            this.locationFormatToolStripMenuItem.Name = "locationFormatToolStripMenuItem";
            this.locationFormatToolStripMenuItem.Size = new Size(236, 22);
            this.locationFormatToolStripMenuItem.Text = "Location Format";
            this.locationFormatToolStripMenuItem.DropDownOpening += new EventHandler(this.locationFormatToolStripMenuItem_DropDownOpening);
            // 
            // dmsToolStripMenuItem
            // 
            this.dmsToolStripMenuItem.Name = "dmsToolStripMenuItem";
            this.dmsToolStripMenuItem.Size = new Size(202, 22);
            this.dmsToolStripMenuItem.Text = "DMS : DDD MM'SS.ss";
            this.dmsToolStripMenuItem.Click += new EventHandler(this.dMSDDDMMSSssToolStripMenuItem_Click);
            // 
            // degToolStripMenuItem
            // 
            this.degToolStripMenuItem.Name = "degToolStripMenuItem";
            this.degToolStripMenuItem.Size = new Size(202, 22);
            this.degToolStripMenuItem.Text = "DEG : DDD.dddddd";
            this.degToolStripMenuItem.Click += new EventHandler(this.dEGDDDddddddToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(6, 26);
            // 
            // ImportButton
            // 
            this.ImportButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.ImportButton.Image = global::HomePatrol_Sentinel.Properties.Resources.ReadFromHP;
            this.ImportButton.ImageTransparentColor = Color.Magenta;
            this.ImportButton.Name = "ImportButton";
            this.ImportButton.Size = new Size(23, 23);
            this.ImportButton.Text = "Import Discover Log";
            this.ImportButton.Click += new EventHandler(this.ImportButton_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 26);
            // 
            // StatusBar
            // 
            this.StatusBar.Items.AddRange(new ToolStripItem[] {
            this.PlayingName});
            this.StatusBar.Location = new Point(0, 439);
            this.StatusBar.Name = "StatusBar";
            this.StatusBar.Size = new Size(784, 23);
            this.StatusBar.TabIndex = 1;
            this.StatusBar.Text = "statusStrip1";
            // 
            // PlayingName
            // 
            this.PlayingName.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.PlayingName.Name = "PlayingName";
            this.PlayingName.Size = new Size(134, 18);
            this.PlayingName.Text = "toolStripStatusLabel1";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Location = new Point(0, 26);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.dclv_TreeView);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.dclv_listView);
            this.splitContainer1.Size = new Size(784, 413);
            this.splitContainer1.SplitterDistance = 167;
            this.splitContainer1.TabIndex = 2;
            // 
            // dclv_TreeView
            // 
            this.dclv_TreeView.ContextMenuStrip = this.Tree_ContextMenu;
            this.dclv_TreeView.Dock = DockStyle.Fill;
            this.dclv_TreeView.Location = new Point(0, 0);
            this.dclv_TreeView.Name = "dclv_TreeView";
            this.dclv_TreeView.Size = new Size(167, 413);
            this.dclv_TreeView.TabIndex = 0;
            this.dclv_TreeView.AfterSelect += new TreeViewEventHandler(this.dclv_TreeView_AfterSelect);
            this.dclv_TreeView.MouseDown += new MouseEventHandler(this.dclv_TreeView_MouseDown);
            // 
            // Tree_ContextMenu
            // 
            this.Tree_ContextMenu.Items.AddRange(new ToolStripItem[] {
            this.TreeDelete_Button,
            this.TreeRename_Button});
            this.Tree_ContextMenu.Name = "Tree_ContextMenu";
            this.Tree_ContextMenu.Size = new Size(142, 48);
            // 
            // TreeDelete_Button
            // 
            this.TreeDelete_Button.Name = "TreeDelete_Button";
            this.TreeDelete_Button.ShortcutKeys = Keys.Delete;
            this.TreeDelete_Button.Size = new Size(141, 22);
            this.TreeDelete_Button.Text = "Delete";
            this.TreeDelete_Button.Click += new EventHandler(this.TreeDelete_Button_Click);
            // 
            // TreeRename_Button
            // 
            this.TreeRename_Button.Name = "TreeRename_Button";
            this.TreeRename_Button.Size = new Size(141, 22);
            this.TreeRename_Button.Text = "Rename";
            this.TreeRename_Button.Click += new EventHandler(this.TreeRename_Button_Click);
            // 
            // dclv_listView
            // 
            this.dclv_listView.ContextMenuStrip = this.List_ContextMenu;
            this.dclv_listView.Dock = DockStyle.Fill;
            this.dclv_listView.Location = new Point(0, 0);
            this.dclv_listView.Name = "dclv_listView";
            this.dclv_listView.Size = new Size(613, 413);
            this.dclv_listView.TabIndex = 0;
            this.dclv_listView.UseCompatibleStateImageBehavior = false;
            this.dclv_listView.SelectedIndexChanged += new EventHandler(this.dclv_listView_SelectedIndexChanged);
            this.dclv_listView.DoubleClick += new EventHandler(this.dclv_listView_DoubleClick);
            this.dclv_listView.Leave += new EventHandler(this.dclv_listView_Leave);
            this.dclv_listView.Enter += new EventHandler(this.dclv_listView_Enter);
            this.dclv_listView.ColumnClick += new ColumnClickEventHandler(this.dclv_listView_ColumnClick);
            this.dclv_listView.BeforeLabelEdit += new LabelEditEventHandler(this.dclv_listView_BeforeLabelEdit);
            this.dclv_listView.KeyDown += new KeyEventHandler(this.dclv_listView_KeyDown);
            // 
            // List_ContextMenu
            // 
            this.List_ContextMenu.Items.AddRange(new ToolStripItem[] {
            this.selectAllToolStripMenuItem,
            this.toolStripSeparator6,
            this.copyToClipboardToolStripMenuItem,
            this.toolStripSeparator5,
            this.ListDelete_Button,
            this.ListRename_Button});
            this.List_ContextMenu.Name = "contextMenuStrip1";
            this.List_ContextMenu.Size = new Size(225, 104);
            this.List_ContextMenu.Opening += new CancelEventHandler(this.List_ContextMenu_Opening);
            // 
            // selectAllToolStripMenuItem
            // 
            this.selectAllToolStripMenuItem.Name = "selectAllToolStripMenuItem";
            this.selectAllToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.A;
            this.selectAllToolStripMenuItem.Size = new Size(224, 22);
            this.selectAllToolStripMenuItem.Text = "Select All";
            this.selectAllToolStripMenuItem.Click += new EventHandler(this.selectAllToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(221, 6);
            // 
            // copyToClipboardToolStripMenuItem
            // 
            this.copyToClipboardToolStripMenuItem.Name = "copyToClipboardToolStripMenuItem";
            this.copyToClipboardToolStripMenuItem.ShortcutKeys = Keys.Control | Keys.C;
            this.copyToClipboardToolStripMenuItem.Size = new Size(224, 22);
            this.copyToClipboardToolStripMenuItem.Text = "Copy to clipboard";
            this.copyToClipboardToolStripMenuItem.Click += new EventHandler(this.copyToClipboardToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(221, 6);
            // 
            // ListDelete_Button
            // 
            this.ListDelete_Button.Name = "ListDelete_Button";
            this.ListDelete_Button.ShortcutKeys = Keys.Delete;
            this.ListDelete_Button.Size = new Size(224, 22);
            this.ListDelete_Button.Text = "Delete";
            this.ListDelete_Button.Click += new EventHandler(this.ListDelete_Button_Click);
            // 
            // ListRename_Button
            // 
            this.ListRename_Button.Name = "ListRename_Button";
            this.ListRename_Button.Size = new Size(224, 22);
            this.ListRename_Button.Text = "Rename";
            this.ListRename_Button.Click += new EventHandler(this.ListRename_Button_Click);
            // 
            // PlayTimer
            // 
            this.PlayTimer.Tick += new EventHandler(this.PlayTimer_Tick);
            // 
            // DiscoveryLogViewer
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = global::HomePatrol_Sentinel.Properties.Settings.Default.DiscoveryViewer_ClientSize;
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.StatusBar);
            this.Controls.Add(this.toolStrip1);
            this.DataBindings.Add(new Binding("ClientSize", global::HomePatrol_Sentinel.Properties.Settings.Default, "DiscoveryViewer_ClientSize", true, DataSourceUpdateMode.OnPropertyChanged));
            this.DoubleBuffered = true;
            this.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.MinimumSize = new Size(800, 500);
            this.Name = "DiscoveryLogViewer";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Discovery Log Viewer";
            this.Load += new EventHandler(this.DiscoveryLogViewer_Load);
            this.FormClosing += new FormClosingEventHandler(this.DiscoveryLogViewer_FormClosing);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.StatusBar.ResumeLayout(false);
            this.StatusBar.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.Tree_ContextMenu.ResumeLayout(false);
            this.List_ContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
