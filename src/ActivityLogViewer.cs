/*
 * Lets the user browse, import, rename and delete activity logs. Initialize rebuilds the tree from
 * disk on Load and again after each import. Selecting a node refills the list through
 * RenewalListView, which either lists a collection's sessions with their size and date or loads
 * one session's tab-separated lines. The context menu renames or deletes the folder or file behind
 * the selected node, then updates that node in place without rescanning the disk. The handlers
 * catch exceptions and show them as a failure message, so a disk error leaves the form open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Shows the activity logs read from the scanner. They are kept in the activity log folder as
    /// collection\session.log: the tree holds the collections and their sessions, the list holds
    /// the sessions of a collection or the lines of a session.
    /// </summary>
    public class ActivityLogViewer : Form
    {
        /// <summary>
        /// A session shows at most this many lines.
        /// </summary>
        private const int MaxDetailLines = 65535;

        /// <summary>
        /// Constructor
        /// </summary>
        public ActivityLogViewer()
        {
            InitializeComponent();
        }

        #region Activity Log Viewer Form Method
        private void ActivityLogViewer_Load(object sender, EventArgs e)
        {
            try
            {
                Initialize();
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, ex.Message);
            }
        }

        /// <summary>
        /// Also called after an import. The tree is rebuilt from the folders, so selection and
        /// expansion are lost.
        /// </summary>
        private void Initialize()
        {
            alv_TreeView.BeginUpdate();
            alv_TreeView.Nodes.Clear();
            string root = SntlFile.GetActivityLogFolder();
            // A missing log folder gives an empty tree rather than an error.
            if (Directory.Exists(root))
            {
                foreach (string folder in GetSortedNames(Directory.GetDirectories(root)))
                {
                    TreeNode collnode = new TreeNode(Path.GetFileName(folder));
                    // Only .log files count as sessions, so other files and any deeper folders in
                    // a collection are not shown.
                    foreach (string file in GetSortedNames(Directory.GetFiles(folder, "*.log")))
                    {
                        // The node text drops .log, and GetSessionFileName adds the extension back
                        // when the file is opened.
                        collnode.Nodes.Add(new TreeNode(Path.GetFileNameWithoutExtension(file)));
                    }
                    alv_TreeView.Nodes.Add(collnode);
                }
            }
            alv_TreeView.EndUpdate();

            // The columns are cleared along with the items because no node is selected after a
            // rebuild, so nothing the list showed still matches the tree.
            alv_listView.Items.Clear();
            alv_listView.Columns.Clear();
        }

        /// <summary>
        /// Sorts the given array in place and returns that same array, ordinal and
        /// case-insensitive, so "b" and "B" sort together and "a10" comes before "a9". A trailing
        /// separator is trimmed first so that it cannot affect the order.
        /// </summary>
        private static string[] GetSortedNames(string[] names)
        {
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = names[i].TrimEnd(Path.DirectorySeparatorChar);
            }
            Array.Sort(names, StringComparer.OrdinalIgnoreCase);
            return names;
        }
        #endregion

        #region Path of Nodes
        // Level 0 nodes are collections (folders), level 1 nodes are sessions (.log files).
        private string GetCollectionPath(TreeNode Node)
        {
            // Only a session node steps up to its parent. The collection name is appended with no
            // separator, so this relies on GetActivityLogFolder ending in one.
            if (Node.Level > 0)
            {
                Node = Node.Parent;
            }
            return SntlFile.GetActivityLogFolder() + Node.Text;
        }

        private string GetSessionFileName(TreeNode Node)
        {
            // Every caller passes a session node. For session "S1" in collection "C" this gives
            // the log folder followed by C, a separator and S1.log.
            return GetCollectionPath(Node) + Path.DirectorySeparatorChar + Node.Text + ".log";
        }
        #endregion

        #region Buttons Event Method
        // Button : Import Activity Log
        private void ImportButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Rebuilding picks up the collection folder that the import may have created or
                // filled.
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
        /// Returns true once the scanner and the collection are chosen and the import form has
        /// been shown. Cancelling either dialog leaves the view as it is.
        /// </summary>
        private bool ProcImportLogFormHp()
        {
            bool rslt = false;

            SelectHpDriveForm ssf = new SelectHpDriveForm(false);
            if (ssf.ShowDialog() == DialogResult.OK)
            {
                using SelectStoreDirForm ssdf = new SelectStoreDirForm(SntlFile.GetActivityLogFolder());
                if (ssdf.ShowDialog() == DialogResult.OK)
                {
                    // The source is the activity_log folder under GetTargetRootDirName. The
                    // destination is the chosen collection name, appended straight onto the PC's
                    // log folder.
                    string hpDir = SntlFile.GetTargetRootDirName() + Path.DirectorySeparatorChar + "activity_log";
                    string LogDir = SntlFile.GetActivityLogFolder() + ssdf.FolderName;

                    ImportActivityLogHomePatrolForm form = new ImportActivityLogHomePatrolForm(hpDir, LogDir, ssdf.OptionMove);
                    form.ShowDialog();
                    // The result becomes true whatever the import form reports, since its dialog
                    // result is not checked.
                    form.Dispose();
                    rslt = true;
                }
            }
            return rslt;
        }
        #endregion

        #region TreeView and ListView Event Method
        private void alv_TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node == null) return;

            Cursor oldcur = Cursor.Current;
            // The wait cursor covers reading a possibly large session file, and finally restores
            // the old cursor even after a failure.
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

        private void alv_TreeView_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right click selects the node under the pointer, so the menu works on it.
                alv_TreeView.SelectedNode = alv_TreeView.GetNodeAt(e.X, e.Y);
            }
        }

        /// <summary>
        /// A collection lists its sessions; a session lists its lines, one column per
        /// tab-separated field.
        /// </summary>
        private void RenewalListView(TreeNode Node)
        {
            // EndUpdate in finally balances this call, so a read error cannot leave the list
            // frozen.
            alv_listView.BeginUpdate();
            alv_listView.Items.Clear();
            alv_listView.Columns.Clear();
            try
            {
                if (Node.Level == 0)
                {
                    alv_listView.Columns.Add("Session Name", 200);
                    alv_listView.Columns.Add("Size", 100, HorizontalAlignment.Right);
                    alv_listView.Columns.Add("Date", 160);
                    foreach (TreeNode SessionNode in Node.Nodes)
                    {
                        FileInfo info = new FileInfo(GetSessionFileName(SessionNode));
                        ListViewItem item = new ListViewItem(SessionNode.Text);
                        // A session whose file has vanished since the tree was built still gets a
                        // row, with a blank size and date.
                        item.SubItems.Add(info.Exists ? info.Length.ToString() : "");
                        item.SubItems.Add(info.Exists ? info.LastWriteTime.ToString() : "");
                        alv_listView.Items.Add(item);
                    }
                }
                else
                {
                    LoadSessionLines(GetSessionFileName(Node));
                }
            }
            finally
            {
                alv_listView.EndUpdate();
            }
        }

        private void LoadSessionLines(string FileName)
        {
            List<ListViewItem> items = new List<ListViewItem>();
            // Ends as the widest line's field count, so every field gets a column. For example,
            // lines with 3 and 5 fields give the No. column plus 5 unheaded ones.
            int nColumns = 0;
            bool bTooBig = false;

            using (StreamReader reader = new StreamReader(FileName))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    // The check comes before adding, so exactly MaxDetailLines lines are shown,
                    // and the warning appears only when at least one more line exists.
                    if (items.Count >= MaxDetailLines)
                    {
                        bTooBig = true;
                        break;
                    }
                    string[] fields = line.Split('\t');
                    // The first column is the 1-based line number, and the fields follow as
                    // subitems.
                    ListViewItem item = new ListViewItem((items.Count + 1).ToString());
                    item.SubItems.AddRange(fields);
                    nColumns = Math.Max(nColumns, fields.Length);
                    items.Add(item);
                }
            }

            // Columns are added only after reading, because their count is known only then.
            alv_listView.Columns.Add("No.", 60, HorizontalAlignment.Right);
            for (int i = 0; i < nColumns; i++)
            {
                alv_listView.Columns.Add("", 120);
            }
            alv_listView.Items.AddRange(items.ToArray());

            if (bTooBig)
            {
                SentinelMessage.Show(SntlMsgId.FailureTooBigFile, SntlMsgLevel.Warning);
            }
        }
        #endregion

        #region Rename and Delete
        private void TreeRename_Button_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode Node = alv_TreeView.SelectedNode;
                if (Node == null)
                {
                    SentinelMessage.Show("Select Collection or Session Node.");
                    return;
                }
                TreeRename_Button_ClickCore(Node);
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, ex.Message);
            }
        }

        /// <summary>
        /// A collection renames its folder, a session its .log file. The names beside it in the
        /// tree are the ones it may not take.
        /// </summary>
        private void TreeRename_Button_ClickCore(TreeNode Node)
        {
            bool bCollection = (Node.Level == 0);
            string oldname = Node.Text;
            InputActivityLogNameForm form;
            if (bCollection)
            {
                form = new InputActivityLogNameForm(oldname, alv_TreeView.Nodes, "Enter Collection Name", 32, true);
            }
            else
            {
                form = new InputActivityLogNameForm(oldname, Node.Parent.Nodes, "Enter Session Name", 64, false);
            }
            // Confirming with the old name does nothing, so no move onto the same path is tried.
            if (form.ShowDialog() == DialogResult.OK && form.NewName != oldname)
            {
                // The node takes the new name only after the folder or file has moved.
                if (bCollection)
                {
                    Directory.Move(GetCollectionPath(Node), SntlFile.GetActivityLogFolder() + form.NewName);
                }
                else
                {
                    // A session stays in its collection; only its file name changes, with .log
                    // added back.
                    File.Move(GetSessionFileName(Node), GetCollectionPath(Node) + Path.DirectorySeparatorChar + form.NewName + ".log");
                }
                Node.Text = form.NewName;
                // The list is refilled from the renamed node, so its paths are built from the new
                // name.
                RenewalListView(Node);
            }
            form.Dispose();
        }

        private void TreeDelete_Button_Click(object sender, EventArgs e)
        {
            try
            {
                TreeNode Node = alv_TreeView.SelectedNode;
                if (Node == null)
                {
                    SentinelMessage.Show("Select Collection or Session Node.");
                    return;
                }
                if (SentinelMessage.ShowDeleteConfirmDialog(Node.Text) == DialogResult.Yes)
                {
                    if (Node.Level == 0)
                    {
                        // A collection is deleted together with all its session files.
                        FileLib.ForceDeleteDirectory(GetCollectionPath(Node));
                    }
                    else
                    {
                        FileLib.ForceDelete(GetSessionFileName(Node));
                    }
                    // The list showed the deleted node or its contents, so it is emptied. Remove
                    // then drops the node, and its session nodes with it, without a rescan.
                    alv_listView.Items.Clear();
                    alv_listView.Columns.Clear();
                    Node.Remove();
                }
            }
            catch (Exception ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, ex.Message);
            }
        }
        #endregion

        #region Designer
        private IContainer components = null;
        private ToolStrip toolStrip1;
        private ToolStripButton ImportButton;
        private SplitContainer splitContainer1;
        private TreeView alv_TreeView;
        private ListView alv_listView;
        private ContextMenuStrip Tree_ContextMenu;
        private ToolStripMenuItem TreeDelete_Button;
        private ToolStripMenuItem TreeRename_Button;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The tree carries a context menu with Delete, which also has the Delete key, and Rename.
        /// Its panel keeps a fixed width when the form is resized.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.toolStrip1 = new ToolStrip();
            this.ImportButton = new ToolStripButton();
            this.splitContainer1 = new SplitContainer();
            this.alv_TreeView = new TreeView();
            this.Tree_ContextMenu = new ContextMenuStrip(this.components);
            this.TreeDelete_Button = new ToolStripMenuItem();
            this.TreeRename_Button = new ToolStripMenuItem();
            this.alv_listView = new ListView();
            this.toolStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.Tree_ContextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.ImportButton});
            this.toolStrip1.Location = new Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(784, 26);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // ImportButton
            // 
            this.ImportButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.ImportButton.Image = global::HomePatrol_Sentinel.Properties.Resources.ReadFromHP;
            this.ImportButton.ImageTransparentColor = Color.Magenta;
            this.ImportButton.Name = "ImportButton";
            this.ImportButton.Size = new Size(23, 23);
            this.ImportButton.Text = "Import Activity Log";
            this.ImportButton.Click += new EventHandler(this.ImportButton_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.Location = new Point(0, 26);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.alv_TreeView);
            this.splitContainer1.Panel2.Controls.Add(this.alv_listView);
            this.splitContainer1.Size = new Size(784, 436);
            this.splitContainer1.SplitterDistance = 167;
            this.splitContainer1.TabIndex = 1;
            // 
            // alv_TreeView
            // 
            this.alv_TreeView.ContextMenuStrip = this.Tree_ContextMenu;
            this.alv_TreeView.Dock = DockStyle.Fill;
            this.alv_TreeView.HideSelection = false;
            this.alv_TreeView.Location = new Point(0, 0);
            this.alv_TreeView.Name = "alv_TreeView";
            this.alv_TreeView.Size = new Size(167, 436);
            this.alv_TreeView.TabIndex = 0;
            this.alv_TreeView.AfterSelect += new TreeViewEventHandler(this.alv_TreeView_AfterSelect);
            this.alv_TreeView.MouseDown += new MouseEventHandler(this.alv_TreeView_MouseDown);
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
            // alv_listView
            // 
            this.alv_listView.Dock = DockStyle.Fill;
            this.alv_listView.FullRowSelect = true;
            this.alv_listView.Location = new Point(0, 0);
            this.alv_listView.Name = "alv_listView";
            this.alv_listView.Size = new Size(613, 436);
            this.alv_listView.TabIndex = 0;
            this.alv_listView.UseCompatibleStateImageBehavior = false;
            this.alv_listView.View = View.Details;
            // 
            // ActivityLogViewer
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(784, 462);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.toolStrip1);
            this.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new Padding(3, 4, 3, 4);
            this.MinimumSize = new Size(800, 500);
            this.Name = "ActivityLogViewer";
            this.ShowIcon = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Activity Log Viewer";
            this.Load += new EventHandler(this.ActivityLogViewer_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.Tree_ContextMenu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
