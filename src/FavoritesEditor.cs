using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Edits one favorites list. The tree on the left holds the list, its systems and their
    /// departments and sites; the pages on the right edit the node selected there: quick key
    /// status of the list, options, fleet map and department quick keys of a system, and options,
    /// channels and band plan of a department or site. OK saves the list and asks the main window
    /// to initialize again; Cancel reloads what was saved before.
    /// </summary>
    public class FavoritesEditor : Form
    {
        /// <summary>
        /// Row limit given to each channel grid, the same count the favorites configuration allows
        /// for lists.
        /// </summary>
        private const int MaxChannels = 65535;

        private string ListName;
        private FavoriteRoot FavoritesRoot;
        private fleTreeView guiTreeView;
        private bool bInitializeRequest = false;

        /// <summary>
        /// Copies the controls of the pages now shown back into the list; run before the pages
        /// are replaced and before saving.
        /// </summary>
        private List<Action> GetFormActions = new List<Action>();

        private SplitContainer splitContainer1;
        private TreeView Favorites_TreeView;
        private TabControl Editor_TabControl;
        private Panel Button_Panel;
        private Button OK_Button;
        private Button Cancel_Button;

        public FavoritesEditor(string ListName)
        {
            this.ListName = ListName;
            InitializeComponent();

            this.FavoritesRoot = Database.FavoriteDatabase.GetFavoriteLits(ListName);
            if (this.FavoritesRoot == null)
            {
                throw new ApplicationException(SentinelMessage.GetMessage(SntlMsgId.FailureLoadFaveList) + "\n" + ListName);
            }
            this.Text = "Favorites List Editor : " + ListName;

            this.guiTreeView = new fleTreeView(this.Favorites_TreeView, this.FavoritesRoot);
            this.Favorites_TreeView.SelectedNode = this.Favorites_TreeView.Nodes[0];
            // Selecting the root may already have built its pages through AfterSelect.
            if (this.Editor_TabControl.TabPages.Count == 0)
            {
                SetupPages(this.FavoritesRoot);
            }
        }

        /// <summary>
        /// True when the main window must rebuild its views: after OK has saved the list, or
        /// after Cancel has reloaded it.
        /// </summary>
        public bool IsInitializeRequest()
        {
            return bInitializeRequest;
        }

        private void InitializeComponent()
        {
            this.splitContainer1 = new SplitContainer();
            this.Favorites_TreeView = new TreeView();
            this.Editor_TabControl = new TabControl();
            this.Button_Panel = new Panel();
            this.OK_Button = new Button();
            this.Cancel_Button = new Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.Button_Panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.Favorites_TreeView);
            this.splitContainer1.Panel2.Controls.Add(this.Editor_TabControl);
            this.splitContainer1.Size = new Size(900, 560);
            this.splitContainer1.SplitterDistance = 260;
            // 
            // Favorites_TreeView
            // 
            this.Favorites_TreeView.Dock = DockStyle.Fill;
            this.Favorites_TreeView.HideSelection = false;
            this.Favorites_TreeView.Name = "Favorites_TreeView";
            this.Favorites_TreeView.BeforeExpand += new TreeViewCancelEventHandler(this.Favorites_TreeView_BeforeExpand);
            this.Favorites_TreeView.BeforeSelect += new TreeViewCancelEventHandler(this.Favorites_TreeView_BeforeSelect);
            this.Favorites_TreeView.AfterSelect += new TreeViewEventHandler(this.Favorites_TreeView_AfterSelect);
            // 
            // Editor_TabControl
            // 
            this.Editor_TabControl.Dock = DockStyle.Fill;
            this.Editor_TabControl.Name = "Editor_TabControl";
            // 
            // Button_Panel
            // 
            this.Button_Panel.Controls.Add(this.OK_Button);
            this.Button_Panel.Controls.Add(this.Cancel_Button);
            this.Button_Panel.Dock = DockStyle.Bottom;
            this.Button_Panel.Name = "Button_Panel";
            this.Button_Panel.Size = new Size(900, 44);
            // 
            // OK_Button
            // 
            this.OK_Button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.OK_Button.Location = new Point(716, 8);
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Size = new Size(84, 28);
            this.OK_Button.Text = "OK";
            this.OK_Button.Click += new EventHandler(this.OK_Button_Click);
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.Cancel_Button.CausesValidation = false;
            this.Cancel_Button.DialogResult = DialogResult.Cancel;
            this.Cancel_Button.Location = new Point(808, 8);
            this.Cancel_Button.Name = "Cancel_Button";
            this.Cancel_Button.Size = new Size(84, 28);
            this.Cancel_Button.Text = "Cancel";
            // 
            // FavoritesEditor
            // 
            this.CancelButton = this.Cancel_Button;
            this.ClientSize = new Size(900, 604);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.Button_Panel);
            this.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MinimizeBox = false;
            this.MinimumSize = new Size(640, 400);
            this.Name = "FavoritesEditor";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormClosing += new FormClosingEventHandler(this.FavoritesEditor_FormClosing);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.Button_Panel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #region Tree

        /// <summary>
        /// A system node carries one placeholder child until it is first opened; its departments
        /// and sites are added then, as in the main window's tree.
        /// </summary>
        private void Favorites_TreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            GuiTreeNode Node = e.Node as GuiTreeNode;
            if (Node != null && Node.HasReadRequest(GuiTreeNode.SystemReadRequest))
            {
                Node.Nodes.Clear();
                if (Node.Tag is hpdbSystem)
                {
                    this.guiTreeView.AppendScanDepartment(Node, Node.Tag as hpdbSystem);
                }
            }
        }

        /// <summary>
        /// The pages of the node being left are copied back first, so its edits are kept when
        /// another node's pages replace them. A grid cell that keeps a refused value keeps this node.
        /// </summary>
        private void Favorites_TreeView_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            try
            {
                GetFormControl();
            }
            catch (OperationCanceledException)
            {
                e.Cancel = true;
            }
            catch (Exception Ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, Ex.Message);
                e.Cancel = true;
            }
        }

        private void Favorites_TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (e.Node != null && e.Node.Tag is SntlDB_Node)
            {
                SetupPages(e.Node.Tag as SntlDB_Node);
            }
        }

        #endregion

        #region Pages

        /// <summary>
        /// Replaces the pages with those that edit Node. Nodes of any other kind get no pages.
        /// </summary>
        private void SetupPages(SntlDB_Node Node)
        {
            this.Editor_TabControl.SuspendLayout();
            foreach (TabPage page in this.Editor_TabControl.TabPages)
            {
                page.Dispose();
            }
            this.Editor_TabControl.TabPages.Clear();
            this.GetFormActions.Clear();

            if (Node is FavoriteRoot)
            {
                SetupFavoritesListPages(Node as FavoriteRoot);
            }
            else if (Node is hpdbSystem)
            {
                SetupSystemPages(Node as hpdbSystem);
            }
            else if (Node is hpdbCGroup)
            {
                hpdbCGroup group = Node as hpdbCGroup;
                AppendPage(new fle_GuiTabPage_Options<hpdbCGroup>(this.guiTreeView, group), "Options");
                GuiDcvryGridPanel<hpdbCGroup, hpdbCFrequency> grid =
                    new GuiDcvryGridPanel<hpdbCGroup, hpdbCFrequency>(group, group.CFrequencyList, MaxChannels);
                AppendGridPage(grid, "Channels", grid.SetToControl, grid.GetFormControl);
            }
            else if (Node is hpdbTGroup)
            {
                hpdbTGroup group = Node as hpdbTGroup;
                AppendPage(new fle_GuiTabPage_Options<hpdbTGroup>(this.guiTreeView, group), "Options");
                GuiDcvryGridPanel<hpdbTGroup, hpdbTgid> grid =
                    new GuiDcvryGridPanel<hpdbTGroup, hpdbTgid>(group, group.TgidList, MaxChannels);
                AppendGridPage(grid, "Channels", grid.SetToControl, grid.GetFormControl);
            }
            else if (Node is hpdbSite)
            {
                SetupSitePages(Node as hpdbSite);
            }

            this.Editor_TabControl.ResumeLayout();
        }

        /// <summary>
        /// The list itself: which systems use each system quick key in this list, and which
        /// favorites lists use each favorites list quick key of the profile.
        /// </summary>
        private void SetupFavoritesListPages(FavoriteRoot Root)
        {
            AppendPage(new fle_GuiTabPage_SQKs_Status(Root), "System Quick Keys");
            AppendPage(new guiTagPage_QkeysStatus(ProfileDb.Current.QuickKeysStatusOpton.QKeysList,
                Database.FavoriteDatabase.FaveDbConfig.FaveListArrary.List), "Favorites List Quick Keys");
        }

        private void SetupSystemPages(hpdbSystem System)
        {
            AppendPage(new fle_GuiTabPage_Options<hpdbSystem>(this.guiTreeView, System), "Options");
            // The fleet map page is shown where the system enables it, as for Show Fleet Map.
            hpdbTrunk trunk = System as hpdbTrunk;
            if (trunk != null && trunk.EnableFleetMap != Gui3state.Invisible)
            {
                AppendPage(new fle_GuiTabPage_FleetMap<hpdbTrunk>(trunk), "Fleet Map");
            }
            AppendPage(new fle_GuiTabPage_DQKs_Status(System), "Department Quick Keys");
        }

        /// <summary>
        /// A site has its trunk frequencies and, for the system types whose site enables it, a
        /// band plan: the Motorola page for Motorola systems and the P25 page for the others.
        /// </summary>
        private void SetupSitePages(hpdbSite Site)
        {
            AppendPage(new fle_GuiTabPage_Options<hpdbSite>(this.guiTreeView, Site), "Options");
            GuiDcvryGridPanel<hpdbSite, hpdbTFrequency> grid =
                new GuiDcvryGridPanel<hpdbSite, hpdbTFrequency>(Site, Site.TFrequencyList, MaxChannels);
            AppendGridPage(grid, "Frequencies", grid.SetToControl, grid.GetFormControl);

            if (Site.EnableBandPlan != Gui3state.Invisible)
            {
                hpdbTrunk trunk = Site.Parent as hpdbTrunk;
                if (trunk.SystemType.SystemType == SystemTypes.Motorola)
                {
                    AppendPage(new fle_GuiTabPage_MotBandPlan<hpdbSite, hpdbTFrequency>(Site, null), "Band Plan");
                }
                else
                {
                    AppendPage(new fle_GuiTabPage_P25BandPlan<hpdbSite>(Site), "Band Plan");
                }
            }
        }

        private void AppendPage(fle_GuiTabPage Page, string Title)
        {
            // Under Mono setting the title refreshes the page, so its controls are built first.
            this.Editor_TabControl.TabPages.Add(Page);
            Page.SetToControl();
            Page.Title = Title;
            this.GetFormActions.Add(Page.GetFormControl);
        }

        private void AppendGridPage(Panel Grid, string Title, Action SetToControl, Action GetFormControl)
        {
            fle_GuiTabPage Page = new fle_GuiTabPage();
            Page.Title = Title;
            Grid.Dock = DockStyle.Fill;
            Page.Controls.Add(Grid);
            this.Editor_TabControl.TabPages.Add(Page);
            SetToControl();
            this.GetFormActions.Add(GetFormControl);
        }

        private void GetFormControl()
        {
            foreach (Action GetForm in this.GetFormActions)
            {
                GetForm();
            }
        }

        #endregion

        #region Close

        /// <summary>
        /// Copies the pages back, then saves the list and the configuration and profile that hold
        /// the quick key status. A failure keeps the editor open.
        /// </summary>
        private void OK_Button_Click(object sender, EventArgs e)
        {
            if (!this.ValidateChildren())
            {
                return;
            }
            try
            {
                GetFormControl();
                this.FavoritesRoot.Save();
                this.FavoritesRoot.bModified = false;
                Database.Save();
                this.bInitializeRequest = true;
                this.DialogResult = DialogResult.OK;
            }
            catch (OperationCanceledException)
            {
                // A grid cell keeps a refused value, whose own message has been shown: the editor stays.
            }
            catch (Exception Ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureSaveFaveList, Ex.Message);
            }
        }

        /// <summary>
        /// Closing any other way drops the edits: the favorites configuration and the profile are
        /// read again and the cached lists are dropped, so the list is reloaded from its file.
        /// </summary>
        private void FavoritesEditor_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (this.DialogResult == DialogResult.OK)
            {
                return;
            }
            try
            {
                Database.FavoriteDatabase.Load();
                ProfileDb.Current.Clear();
                ProfileDb.Current.Load();
                this.bInitializeRequest = true;
            }
            catch (Exception Ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureLoadFaveList, Ex.Message);
            }
        }

        #endregion
    }
}
