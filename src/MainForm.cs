/*
 * Runs the main window that browses the scanner database and the favorites lists: a tree on the
 * left and a list of the selected node's children on the right. Load shows a splash form, and
 * SplashTimer then calls Initialize, which rebuilds the tree from Database and fades this form in
 * while the splash fades out. After that, selecting a tree node rebuilds GuiListView for that
 * node. The node's Enable flags, passed through ChangeButtonState, decide which toolbar buttons
 * and context-menu items are usable. Most commands read MainListView.Focused or
 * MainTreeView.Focused to decide whether they act on the selected rows or on the selected tree
 * node. Commands that change files call Database.Save first and end by refreshing the tree, the
 * list, or everything through Initialize.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// メインフォームのクラスです。
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// ListViewのソートで使用するIComparerインスタンス。
        /// </summary>
        private ListViewItemComparer listViewItemSorter = new ListViewItemComparer();

        /// <summary>
        /// TreeView の GUI クラス。
        /// </summary>
        private GuiTreeView GuiTreeView = null;

        /// <summary>
        /// ListView の GUI クラス。
        /// </summary>
        private GuiListView GuiListView = null;

        /// <summary>
        /// スプラッシュ ウィンドウのインスタンス。
        /// </summary>
        private SplashForm Splash = null;

        /// <summary>
        /// スプラッシュ ウィンドウの制御ステージ番号。
        /// </summary>
        private int StartStage = 0;

        /// <summary>
        /// フォームコンストラクタです。インスタンスの初期化を実行します。
        /// </summary>
        public MainForm()
        {
            // Every control and event wiring from the designer must exist before the extra
            // MouseDown handlers below are attached to MainListView and MainTreeView.
            this.InitializeComponent();
            // After a left click, Mono's ListView keeps a stale focus flag on its item area, and
            // ending its rename box gives it the focus back, so a later click on the list or the
            // tree leaves the focus where it was; the menus act on the focused one of the two, so
            // any click on either focuses it, as on Windows, and Select All then follows the focus.
            MouseEventHandler focus = delegate(object sender, MouseEventArgs e)
            {
                ((Control)sender).Focus();
                // Select All acts only on list rows, so its Enabled state follows the list's focus
                // on each press in either control, in addition to the update done in
                // ChangeButtonState.
                this.selectAllToolStripMenuItem.Enabled = this.MainListView.Focused;
            };
            // The same delegate serves both controls, and sender tells it which one to focus.
            this.MainListView.MouseDown += focus;
            this.MainTreeView.MouseDown += focus;
            // Mono's ListView opens the rename box on a press of any button over a selected row,
            // which takes the focus the menus test; as on Windows, only the left button does so.
            // (Cancelling it in BeforeLabelEdit would let the release end the program.)
            this.MainListView.MouseDown += delegate(object sender, MouseEventArgs e)
            {
                // The check on LabelEdit keeps the handler from toggling when renaming is already
                // off, for example during a second press before the queued restore below has run.
                if (e.Button != MouseButtons.Left && this.MainListView.LabelEdit)
                {
                    this.MainListView.LabelEdit = false;
                    // BeginInvoke queues the restore until this mouse message has been handled, so
                    // the rename box stays off for the current press and is available again for
                    // the next left click.
                    this.MainListView.BeginInvoke((MethodInvoker)delegate { this.MainListView.LabelEdit = true; });
                }
            };
        }

        /// <summary>
        /// フォームのロード イベントです。
        /// 起動時に必要な処理を行います。
        /// </summary>
        private void MainForm_Load(object sender, EventArgs e)
        {
            // ファイル入出力ライブラリの初期化を行います。
            SntlFile.Initialize();

            // スプラッシュ画面を表示して、
            // フォームの内容準備が完了するまでフォームを不可視にして準備を実行します。
            this.Opacity = 0;
            // The form stays hidden and fully transparent while the splash is up; SplashTimer_Tick
            // only makes it visible once Initialize has filled the tree.
            this.Visible = false;
            this.Splash = new SplashForm();
            this.Splash.Show();

            // 制御ステージ番号を初期化して、スプラッシュ画面の動作間隔を調整して有効にします。
            this.StartStage = 0;
            // A 10 ms interval makes the first tick arrive almost as soon as Load returns and the
            // message loop runs, so the splash paints before the slow Initialize call begins.
            this.SplashTimer.Interval = 10;
            this.SplashTimer.Enabled = true;
        }

        /// <summary>
        /// スプラッシュ画面を制御するタイマのイベントです。
        /// </summary>
        private void SplashTimer_Tick(object sender, EventArgs e)
        {
            // 制御ステージ番号が [0] ならば、フォームの初期化を実行して表示する準備をします。
            if (this.StartStage == 0)
            {
                // 現在のフォームを不可視にします。
                this.Visible = false;
                this.Opacity = 0;
                // The timer is stopped for the whole of Initialize, so a long database load cannot
                // queue a second stage-0 tick.
                this.SplashTimer.Enabled = false;

                // フォームの初期化を実行して、フォーム表示更新用のタイマーを有効にします。
                this.Initialize();
                // timer1 only refreshes the title once per second, which lets the "(updated)"
                // suffix appear after any edit without every command having to call ModifiyTitle.
                this.timer1.Interval = 1000;
                this.timer1.Enabled = true;

                // 制御ステージ番号を加算して、スプラッシュ画面の動作間隔を調整して有効にします。
                this.StartStage = 1;
                // Stage 1 starts with the form visible but at opacity 0. The first fade tick comes
                // after a one-second pause, and later ticks come every 50 ms.
                this.Opacity = 0;
                this.Visible = true;
                // A one-second delay after the form first becomes visible before the cross-fade
                // begins.
                this.SplashTimer.Interval = 1000;
                this.SplashTimer.Enabled = true;
            }
            // 背景が不透明になっていない場合は、不透明になるまで繰り返し
            // スプラッシュを透明になるまで繰り返し。
            else if (this.Opacity < 1)
            {
                // Each tick adds 0.05 to this form's opacity and takes 0.05 from the splash. Going
                // from 0 to 1 takes about twenty ticks, roughly one second at 50 ms each, before
                // the else branch ends the splash.
                this.SplashTimer.Interval = 50;
                this.Opacity = this.Opacity + 0.05;
                this.Splash.Opacity = this.Splash.Opacity - 0.05;
            }
            // 表示制御の完了したならばスプラッシュ画面の停止。
            else
            {
                // The timer is stopped before the splash is closed, so no later tick can touch the
                // disposed Splash.
                this.SplashTimer.Enabled = false;
                this.Splash.Close();
                this.Splash.Dispose();
            }
        }

        /// <summary>
        /// フォームの初期化処理です。
        /// </summary>
        private void Initialize()
        {
            // The current cursor is saved so the wait cursor can be replaced by it, not by a fixed
            // arrow, when Initialize is called from another command that already shows a wait
            // cursor.
            Cursor MouseCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            
            // すべてのデータベースをシステムデータベースに対する変更を
            // 確定させた状態でクリアして、再度、読み込みます。
            // このときに、初期状態もセットします。

            // データベースが存在しない場合は、初期設定して、既定のデータベースの内容を保存します。
            if (Database.Setup() == true)
            {
                // Clear followed by Load drops every object held in memory and rereads from disk.
                // Initialize therefore discards unsaved edits, which is why the commands that call
                // it either save first or ask the user.
                Database.Clear();
                Database.Load();
            }
            // The title is rebuilt here because the profile name may have changed when Initialize
            // follows a New or Open.
            this.ModifiyTitle();

            // ツリービューを作成します。
            this.GuiTreeView = new GuiTreeView(this.MainTreeView);
            // A new GuiTreeView is made on each call and replaces the previous one, so old tree
            // nodes and their tags are not reused after a reload.
            this.GuiTreeView.AddFavoriteList();
            // The rows of the cleared database are dropped until a node is chosen again.
            this.MainListView.Items.Clear();
            // With the list hidden and no tree selection, nothing on the right refers to objects
            // from before the reload.
            this.MainListView.Visible = false;

            // ツリービューのフォーカスを設定して、ボタンおよびメニューの使用可能・不可能を決定します。
            this.GuiTreeView.Focus();
            // With no node selected yet, passing null disables every node-specific button and menu
            // item and hides the fleet-map and band-plan entries.
            ChangeButtonState(null);

            Cursor.Current = MouseCursor;
        }

        /// <summary>
        /// プロファイル名をメインフォームのタイトルに表示する処理です。
        /// </summary>
        private void ModifiyTitle()
        {
            // The title is rebuilt from scratch each time, so the suffix below is added at most
            // once, however often timer1 calls this.
            string TitleString = "UBCD3600XLT Sentinel : " + Database.ProfileDatabase.ProfileName;
            // IsModified is asked on each call, so the suffix also disappears on the next tick
            // after a save clears the modified state.
            if (Database.IsModified() == true) TitleString = TitleString + " (updated)";
            this.Text = TitleString;
        }

        /// <summary>
        /// フォーム終了時の処理です。
        /// </summary>
        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ユーザー設定を保存します。
            HomePatrol_Sentinel.Properties.Settings.Default.Save();

            // 作業場データベースの変更有無・状況を調べて、保存が必要ならば確認して、処理を分岐します。
            if (Database.IsModified())
            {
                // Settings were already saved above, so the window size and splitter position are
                // kept even when the user cancels closing here.
                DialogResult result = SentinelMessage.ShowSaveConfirmDialog();
                if (result == DialogResult.Cancel)
                {
                    // Only Cancel keeps the window open. Any other answer lets the close go ahead,
                    // and any saving tied to that answer happens inside ShowSaveConfirmDialog.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// Each command has a menu item and often a toolbar twin; both handlers forward to the same
        /// Proc method, so a behaviour change belongs in the Proc method, not in the handlers.
        /// </summary>
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ProcNew();
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ProcOpen();
        }

        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ProcSave();
        }

        private void saveAsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ProcSaveAs();
        }

        private void editProfileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ProcProfile();
        }

        private void editFavoritesListToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ProcFavoritesEditor();
        }

        private void sortFavoritesListsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ProcSortFavorites();
        }

        /// <summary>
        /// The Scanner menu read and write items share ProcReadFormHp and ProcWriteToHp with the
        /// toolbar buttons, including their save-before-transfer steps.
        /// </summary>
        private void readFromHomePatrolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ProcReadFormHp();
        }

        private void writeToHomePatrolToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ProcWriteToHp();
        }

        private void restoreFactorySettingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ProcRestoreFactorySetting();
        }

        /// <summary>
        /// This handler is the one wired to the Update Firmware menu item by the designer, so
        /// renaming it means changing that event line as well.
        /// </summary>
        private void updataeFirmwareToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ProcUpdateFirmwares();
        }

        private void updateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ProcUpdateMasterHpdb();
        }

        private void optionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ProcOptionDialog();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The about box is shown modally and is not disposed here, unlike the dialogs opened
            // with using further down.
            AboutBox aboutBoxModal = new AboutBox();
            aboutBoxModal.ShowDialog();
        }

        private void NewProfileToolStripButton_Click(object sender, EventArgs e)
        {
            this.ProcNew();
        }

        private void OpenProfileToolStripButton_Click(object sender, EventArgs e)
        {
            this.ProcOpen();
        }

        private void SaveProfileToolStripButton_Click(object sender, EventArgs e)
        {
            this.ProcSave();
        }

        private void EditProfileToolStripButton_Click(object sender, EventArgs e)
        {
            this.ProcProfile();
        }

        private void ReadFormHptoolStripButton_Click(object sender, EventArgs e)
        {
            this.ProcReadFormHp();
        }

        private void WriteToHpToolStripButton_Click(object sender, EventArgs e)
        {
            this.ProcWriteToHp();
        }

        private void RestoreFactorySettingToolStripButton_Click(object sender, EventArgs e)
        {
            this.ProcRestoreFactorySetting();
        }

        private void UpdateFirmwareToolStripButton_Click(object sender, EventArgs e)
        {
            this.ProcUpdateFirmwares();
        }

        private void UpdateMasterHpdbToolStripButton_Click(object sender, EventArgs e)
        {
            this.ProcUpdateMasterHpdb();
        }

        private void OptionToolStripButton_Click(object sender, EventArgs e)
        {
            this.ProcOptionDialog();
        }

        /// <summary>
        /// The favorites-list toolbar above the tree routes to the Proc methods below. Their
        /// Enabled states are set by ChangeButtonState from the selected node's flags, except New,
        /// which stays enabled at all times.
        /// </summary>
        private void NewFavoriteListTtoolStripButton_Click(object sender, EventArgs e)
        {
            this.ProcCreateFavoriteList();
        }

        private void CopyFavoriteListToolStripButton_Click(object sender, EventArgs e)
        {
            this.ProcCopyFavoriteList();
        }

        private void RenameFavoriteListToolStripButton_Click(object sender, EventArgs e)
        {
            this.ProcRenameFavoriteList();
        }

        private void AddFavoriteToolStripButton_Click(object sender, EventArgs e)
        {
            this.ProcAppendFavorite();
        }

        private void RemoveFavoriteToolStripButton_Click(object sender, EventArgs e)
        {
            this.ProcRemoveFavorite();
        }

        /// <summary>
        /// The Set and Clear avoid buttons share ProcChangeAvoid, and the bool argument picks which
        /// way the avoid flag is set.
        /// </summary>
        private void SetAvoidToolStripButton_Click(object sender, EventArgs e)
        {
            this.ProcChangeAvoid(true);
        }

        private void ClrAvoidToolStripButton_Click(object sender, EventArgs e)
        {
            this.ProcChangeAvoid(false);
        }

        private void ReviewAvoidToolStripButton_Click(object sender, EventArgs e)
        {
            this.ProcReviewAvoid();
        }

        /// <summary>
        /// ツールバーのボタンとメニューの使用可能状態を変更する処理です。
        /// </summary>
        private void ChangeButtonState(SntlDB_Node obj)
        {
            // A null node covers three cases: nothing selected, a tree node whose tag is not a
            // database node, and a list that lost its selection. All three disable the same items.
            if (obj == null)
            {
                this.CopyFavoriteListToolStripButton.Enabled = false;
                this.RenameFavoriteListToolStripButton.Enabled = false;
                this.AddFavoriteToolStripButton.Enabled = false;
                this.RemoveFavoriteToolStripButton.Enabled = false;
                this.SetAvoidToolStripButton.Enabled = false;
                this.ClrAvoidToolStripButton.Enabled = false;
                this.ReviewAvoidToolStripButton.Enabled = false;
                this.addFavoritelistToolStripMenuItem.Enabled = false;
                this.deleteChannelToolStripMenuItem.Enabled = false;
                this.setAvoidToolStripMenuItem.Enabled = false;
                this.clearAvoidToolStripMenuItem.Enabled = false;
                this.reviewAvoidToolStripMenuItem.Enabled = false;
                this.programFavoritesListStripMenuItem.Enabled = false;
                this.monitorFavoritesListToolStripMenuItem.Enabled = false;
                this.downloadFavoritesToolStripMenuItem.Enabled = false;
                this.showFleetMapToolStripMenuItem.Visible = false;
                this.showBandPlanToolStripMenuItem.Visible = false;
            }
            else
            {
                // In the non-null branch each item takes its state from one flag on the node, so
                // the node type, not this form, decides which commands apply to it.
                this.CopyFavoriteListToolStripButton.Enabled = obj.EnableCopy;
                this.RenameFavoriteListToolStripButton.Enabled = obj.EnableRename;
                this.AddFavoriteToolStripButton.Enabled = obj.EnableAddFave;
                this.RemoveFavoriteToolStripButton.Enabled = obj.EnableDelFave;
                this.SetAvoidToolStripButton.Enabled = obj.EnableAvoid;
                // Set Avoid and Clear Avoid share EnableAvoid, so both are enabled or both
                // disabled. Neither depends on whether the node is already avoided.
                this.ClrAvoidToolStripButton.Enabled = obj.EnableAvoid;
                this.ReviewAvoidToolStripButton.Enabled = obj.EnableRvAvoid;
                this.addFavoritelistToolStripMenuItem.Enabled = obj.EnableAddFave;
                this.deleteChannelToolStripMenuItem.Enabled = obj.EnableDelFave;
                this.setAvoidToolStripMenuItem.Enabled = obj.EnableAvoid;
                this.clearAvoidToolStripMenuItem.Enabled = obj.EnableAvoid;
                this.reviewAvoidToolStripMenuItem.Enabled = obj.EnableRvAvoid;
                // Program, Monitor and Download all depend on EnableDlFave, which these handlers
                // rely on when they cast tags to favorites-list types.
                this.programFavoritesListStripMenuItem.Enabled = obj.EnableDlFave;
                this.monitorFavoritesListToolStripMenuItem.Enabled = obj.EnableDlFave;
                this.downloadFavoritesToolStripMenuItem.Enabled = obj.EnableDlFave;
                // Gui3state has three outcomes: Disable shows the item greyed out, Enable shows it
                // usable, and any other value hides it. Nodes for which a fleet map makes no sense
                // therefore do not show the entry at all.
                switch (obj.EnableFleetMap)
                {
                    case Gui3state.Disable:
                        this.showFleetMapToolStripMenuItem.Enabled = false;
                        this.showFleetMapToolStripMenuItem.Visible = true;
                        break;
                    case Gui3state.Enable:
                        this.showFleetMapToolStripMenuItem.Enabled = true;
                        this.showFleetMapToolStripMenuItem.Visible = true;
                        break;
                    default:
                        this.showFleetMapToolStripMenuItem.Visible = false;
                        break;
                }
                // The band-plan entry follows the same three-way rule with its own flag, so one
                // node can show one entry and hide the other.
                switch (obj.EnableBandPlan)
                {
                    case Gui3state.Disable:
                        this.showBandPlanToolStripMenuItem.Enabled = false;
                        this.showBandPlanToolStripMenuItem.Visible = true;
                        break;
                    case Gui3state.Enable:
                        this.showBandPlanToolStripMenuItem.Enabled = true;
                        this.showBandPlanToolStripMenuItem.Visible = true;
                        break;
                    default:
                        this.showBandPlanToolStripMenuItem.Visible = false;
                        break;
                }
            }

            // This runs for both branches, so Select All is usable only while the list holds the
            // focus, whatever node is passed.
            this.selectAllToolStripMenuItem.Enabled = this.MainListView.Focused;
        }

        private void addFavoritelistToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ProcAppendFavorite();
        }

        private void deleteChannelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ProcRemoveFavorite();
        }

        private void setAvoidToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ProcChangeAvoid(true);
        }

        private void clearAvoidToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ProcChangeAvoid(false);
        }

        private void reviewAvoidToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ProcReviewAvoid();
        }

        private void showFleetMapToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ProcViewFleetMap();
        }

        private void showBandPlanToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.ProcViewBandPlan();
        }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.MainListView.Focused == true)
            {
                Cursor MouseCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;

                // BeginUpdate and EndUpdate wrap the loop, so the list repaints once after every
                // row is selected rather than once per row.
                this.MainListView.BeginUpdate();
                for(int Position=0; Position<this.MainListView.Items.Count; Position++)
                {
                    this.MainListView.Items[Position].Selected = true;
                }
                this.MainListView.EndUpdate();
                
                Cursor.Current = MouseCursor;
            }
        }

        private void collapseAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Cursor MouseCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // CollapseAll collapses only nodes already built, and lazily loaded children keep
            // their marker child until the next expand.
            this.MainTreeView.BeginUpdate();
            this.MainTreeView.CollapseAll();
            this.MainTreeView.EndUpdate();

            Cursor.Current = MouseCursor;
        }

        private void MainTreeView_Enter(object sender, EventArgs e)
        {
            // When the tree gains the focus, the buttons must reflect the tree's selected node and
            // not the last list row. A missing selection or a non-database tag gives null.
            GuiTreeNode TreeNode = this.MainTreeView.SelectedNode as GuiTreeNode;
            SntlDB_Node Node = null;
            if (TreeNode != null) Node = TreeNode.Tag as SntlDB_Node;
            ChangeButtonState(Node);
        }

        /// <summary>
        /// ツリービューの選択項目が変更された通知を受け取った処理です。
        /// </summary>
        private void TreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Cursor MouseCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // An exception while building the list for the new node is shown to the user instead
            // of escaping the event, and the finally block restores the cursor on both paths.
            try
            {
                this.TreeView_AfterSelectCore(sender, e);
            }
            catch (Exception Ex)
            {
                // Ex.Message is passed through, so the text the user sees comes from whichever
                // model or list-building call threw.
                SentinelMessage.Show(SntlMsgId.FailureOperation, Ex.Message);
            }
            finally
            {
                Cursor.Current = MouseCursor;
            }
        }

        /// <summary>
        /// ツリービューの選択項目が変更された通知を受け取った処理の本体です。
        /// </summary>
        private void TreeView_AfterSelectCore(object sender, TreeViewEventArgs e)
        {
            GuiTreeNode TreeNode = e.Node as GuiTreeNode;
            // Placeholder children must be replaced before the child count is read below.
            // Otherwise a node that has never been expanded would list only its marker child.
            RenewalTreeNode(TreeNode);
            SntlDB_Node node = e.Node.Tag as SntlDB_Node;

            // 子供を持っているならばリストビューに子供の一覧を表示し、
            // 子供をもっていないならばリストビューを不可視にします。
            if (node != null)
            {
                // The list is shown before its contents are built; the default case in the switch
                // hides it again when the node has nothing to list.
                this.MainListView.Visible = true;
                ChangeButtonState(node);
                List<SntlDB_Node> Childrens = new List<SntlDB_Node>();

                // A FaveConfig node lists the favorites lists themselves from FaveListArrary. This
                // is checked before the child count, so the config node never lists its tree
                // children.
                if (node is FaveConfig)
                {
                    FaveConfig FaveDbConfigNode = node as FaveConfig;
                    this.GuiListView = new GuiListView<SntlDB_Node, pf_FaveList>(this.MainListView, FaveDbConfigNode, FaveDbConfigNode.FaveListArrary.List);
                    this.GuiListView.SetToControl();
                }
                else if (e.Node.Nodes.Count > 0)
                {
                    // The children's tags become the rows, so the list shows the same objects as
                    // the tree branch under the selected node, in tree order.
                    foreach (GuiTreeNode Child in e.Node.Nodes)
                    {
                        Childrens.Add((SntlDB_Node)Child.Tag);
                    }
                    this.GuiListView = new GuiListView<SntlDB_Node, SntlDB_Node>(this.MainListView, node, Childrens);
                    this.GuiListView.SetToControl();
                }
                else
                {
                    // A node with no tree children can still own data, so its ID type picks which
                    // typed collection fills the list: conventional frequencies, unit IDs,
                    // talkgroup IDs or site frequencies.
                    switch (node.MyId.IdType)
                    {
                        case ID_TYPE.CGroupId:
                            hpdbCGroup gID = node as hpdbCGroup;
                            this.GuiListView = new GuiListView<hpdbCGroup, hpdbCFrequency>(this.MainListView, gID, gID.CFrequencyList);
                            this.GuiListView.SetToControl();
                            break;
                        case ID_TYPE.UGroupId:
                            hpdbUGroup uid = node as hpdbUGroup;
                            this.GuiListView = new GuiListView<hpdbUGroup, hpdbUnitId>(this.MainListView, uid, uid.UnitIdList);
                            this.GuiListView.SetToControl();
                            break;
                        case ID_TYPE.TGroupId:
                            hpdbTGroup gid = node as hpdbTGroup;
                            this.GuiListView = new GuiListView<hpdbTGroup, hpdbTgid>(this.MainListView, gid, gid.TgidList);
                            this.GuiListView.SetToControl();
                            break;
                        case ID_TYPE.SiteId:
                            hpdbSite sid = node as hpdbSite;
                            this.GuiListView = new GuiListView<hpdbSite, hpdbTFrequency>(this.MainListView, sid, sid.TFrequencyList);
                            this.GuiListView.SetToControl();
                            break;
                        default:
                            // Any other leaf type has nothing to list, so the list is hidden while
                            // the buttons keep the state set from this node above.
                            this.MainListView.Visible = false;
                            break;
                    }
                }
            }
            else
            {
                // A tree node without a database tag, such as a folder-like node, hides the list
                // and disables the node-specific commands.
                this.MainListView.Visible = false;
                this.ChangeButtonState(null);
            }
        }

        /// <summary>
        /// ノードが十分な情報を持たない場合は、扱えるように再構築します。
        /// </summary>
        private void TreeView_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            Cursor MouseCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            try
            {
                // Expanding is where lazy children are loaded. A load failure is reported, and the
                // node then expands with whatever children it still has.
                this.RenewalTreeNode(e.Node as GuiTreeNode);
            }
            catch (Exception Ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, Ex.Message);
            }
            finally
            {
                Cursor.Current = MouseCursor;
            }
        }

        private void RenewalTreeNodeAll(GuiTreeNode Node)
        {
            Cursor MouseCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            // The wait cursor is held across the whole recursion; each nested RenewalTreeNode
            // saves and restores the wait cursor it finds, so the arrow only returns here.
            RenewalTreeNode_RecursiveCall(Node);
            Cursor.Current = MouseCursor;
        }

        private void RenewalTreeNode_RecursiveCall(GuiTreeNode Node)
        {
            if (Node == null) return;
            // The node is renewed before its children are walked, so the loop below already sees
            // the real children that replaced a marker and descends into them.
            RenewalTreeNode(Node);
            // The walk is depth-first over every descendant, so on a large system it loads the
            // whole subtree at once.
            foreach (GuiTreeNode childNode in Node.Nodes)
            {
                RenewalTreeNode_RecursiveCall(childNode);
            }
        }

        private void RenewalTreeNode(GuiTreeNode Node)
        {
            if (Node == null) return;

            Cursor MouseCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // A node whose children are not loaded yet holds exactly one child tagged with a
            // marker string. Once real children are in place this test fails, and the call does
            // nothing.
            if (Node.Nodes.Count == 1 && Node.Nodes[0].Tag is string)
            {
                string Message = Node.Nodes[0].Tag as string;
                // This marker is recognised but left in place, so such a node keeps its single
                // marker child.
                if (Message == "Calvelin Dummy Message -HPDB State Read Request-")
                {
                }
                else if (Message == "Calvelin Dummy Message -Favorites List Read Request-")
                {
                    // The list is found by the tree node's text, so the text has to match the
                    // favorites list name. ProcRenameFavoriteList keeps the two in step by
                    // renaming the node after the model.
                    string FavoriteListName = Node.Text;
                    FavoriteRoot Favorite = Database.FavoriteDatabase.GetFavoriteLits(FavoriteListName);
                    Node.Nodes.Clear();
                    this.GuiTreeView.AddRootFavoriteListNode(Node, Favorite);
                }
                else if (Message == "Calvelin Dummy Message -Scope Read Request-")
                {
                    // The marker is cleared before the tag check, so a node with this marker but a
                    // non-county tag ends with no children at all.
                    Node.Nodes.Clear();
                    if (Node.Tag is CountyDb)
                    {
                        CountyDb County = Node.Tag as CountyDb;
                        StateDb State = County.Parent as StateDb;
                        this.GuiTreeView.AddScope(Node, State, County);
                    }
                }
                else if (Message == "Calvelin Dummy Message -System Read Request-")
                {
                    // As with the scope marker, the node's children are removed first and rebuilt
                    // only when the tag is a system.
                    Node.Nodes.Clear();
                    if (Node.Tag is hpdbSystem)
                    {
                        this.GuiTreeView.AppendScanDepartment(Node, Node.Tag as hpdbSystem);
                    }
                }
            }

            Cursor.Current = MouseCursor;
        }

        private void MainTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            // A right click first moves the selection to the node under the pointer, so the
            // context menu and the Focused-based commands act on that node. A click on empty space
            // selects nothing.
            if (e.Button == MouseButtons.Right)
            {
                // Setting SelectedNode raises AfterSelect, which rebuilds the list and the button
                // states for that node before the menu opens.
                this.MainTreeView.SelectedNode = this.MainTreeView.GetNodeAt(e.X, e.Y);
            }
            else if (Control.MouseButtons == MouseButtons.None)
            {
                // Ending the list's rename box on this click makes Mono handle the release of the
                // button before its press, so the tree misses the release that selects the node
                // whose name was clicked and that ends its hold on the mouse; both are done here.
                this.MainTreeView.Capture = false;
                // By the time this press is handled no button is down any more, which is the case
                // the comment above describes, so the selection the release would have made is
                // done here.
                TreeNode node = this.MainTreeView.GetNodeAt(e.X, e.Y);
                // Bounds covers only the node's label, so a click on the indent or the expand
                // glyph does not select the node.
                if (node != null && node.Bounds.Contains(e.Location))
                {
                    this.MainTreeView.SelectedNode = node;
                }
            }
        }

        private void MainListView_Click(object sender, EventArgs e)
        {
        }

        private void MainListView_DoubleClick(object sender, EventArgs e)
        {
            this.ProcDoubleClickListView();
        }

        private void MainListView_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys.Enter and Keys.Return are the same key code, so the Enter key runs the same
            // path as a double click.
            if(e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                this.ProcDoubleClickListView();
            }
        }

        /// <summary>
        /// リストビューがダブルクリックされた際に動作する処理です。
        /// </summary>
        private void ProcDoubleClickListView()
        {
            // リストビューの項目が選択されている場合のみの処理です。
            if (this.MainListView.SelectedItems.Count == 1)
            {
                // 選択された項目とノードに関連付けられたデータベースのオブジェクトを取得します。
                SntlDB_Node node_sometime = this.MainListView.SelectedItems[0].Tag as SntlDB_Node;
                // The tree's selected node is the parent of every row in the list, since
                // TreeView_AfterSelectCore built the list from it.
                GuiTreeNode selected = this.MainTreeView.SelectedNode as GuiTreeNode;

                // ノードの子供を開き、もし、子供が存在しないならば、コンテキストメニューを表示します。
                // 子供を持っている場合は、選択された項目の関連付けられたノードを選択することで、
                // 子供以下の編集を実行させます。
                selected.Expand();
                // Expand loads lazy children through BeforeExpand. A parent that still has no
                // children after that is a leaf level, and a double click there opens the context
                // menu at the pointer.
                if (selected.Nodes.Count == 0)
                {
                    // Cursor.Position is in screen coordinates, which is what
                    // ContextMenuStrip.Show(Point) takes.
                    Point place = Cursor.Position;
                    this.contextMenuStrip1.Show(place);
                }
                else
                {
                    // GetMatchNode finds the child tree node that stands for the double-clicked
                    // row's object, if there is one.
                    GuiTreeNode target = this.GuiTreeView.GetMatchNode(selected, node_sometime);
                    if (target != null)
                    {
                        // Selecting that child raises AfterSelect, so the list moves one level
                        // down to show the child's own contents.
                        this.MainTreeView.SelectedNode = target;
                    }
                }
            }
        }

        private void MainListView_Enter(object sender, EventArgs e)
        {
            // When the list gains the focus, the first selected row decides the button states;
            // with nothing selected, the node-specific commands are disabled.
            if (this.MainListView.SelectedItems.Count > 0)
            {
                SntlDB_Node node = this.MainListView.SelectedItems[0].Tag as SntlDB_Node;
                this.ChangeButtonState(node);
            }
            else
            {
                this.ChangeButtonState(null);
            }
        }

        /// <summary>
        /// リストビュー中の項目のラベルの編集後のイベントです。
        /// アイテム名の編集が完了したので、装置データベースに反映します。
        /// </summary>
        private void MainListView_AfterLabelEdit(object sender, LabelEditEventArgs e)
        {
            // The label is null when the edit ends without a new text, and then nothing is
            // changed.
            if (e.Label != null)
            {
                ListView myListView = (ListView)sender;

                // 選択された項目とノードに関連付けられたデータベースのオブジェクトを取得して、
                // 新しい名称に文字数制限を検証して、データベース中の名称を差し替えて、
                // リストビュー中のアイテム名を差し替えます。
                if (myListView.SelectedItems.Count > 0)
                {
                    // The object to rename is taken from the first selected row, which is the row
                    // being edited because editing starts on a selected row.
                    SntlDB_Node entity = myListView.SelectedItems[0].Tag as SntlDB_Node;
                    string name = e.Label;

                    // 文字数制限の検証をします。
                    if (name.Length > 64)
                    {
                        // Names longer than 64 characters are refused. For example, 64 characters
                        // are accepted and 65 show the message, and the row keeps its old text.
                        SentinelMessage.Show(SntlMsgId.OverLength);
                        e.CancelEdit = true;
                        return;
                    }

                    // 新しい名称が ASCII 文字列でなかったら、変更を受け付けません。
                    if (!SntlLib.IsAsciiString(name))
                    {
                        SentinelMessage.Show(SntlMsgId.InvalidAscii);
                        e.CancelEdit = true;
                        return;
                    }

                    // モデルに GUI領の値をセットして、リストビューの項目をモデルが保有する名称で更新します。
                    entity.NameTag.FromGui(name);
                    // Marking the entity modified lets Database.IsModified report a change, so the
                    // next timer1 tick adds "(updated)" to the title.
                    entity.Modified = true;
                    myListView.Items[e.Item].Text = name;
                    myListView.Refresh();
                }
            }
        }

        /// <summary>
        /// お気に入りアイテムの名前が重複しているかを検査します。
        /// この処理では現在窓で扱っている正常関係ない
        /// すべてのアイテム名を検査します。
        /// </summary>
        private bool IsExistFavoriteChannelName(string NewNameTag, ListView lv, string ExceptString)
        {
            // Every row's text is collected, selected or not, so the check covers the whole list
            // on screen. Names outside the current list are not seen.
            List<string> NameList = new List<string>();
            for(int index=0; index<lv.Items.Count; index++)
            {
                NameList.Add(lv.Items[index].Text);
            }
            // The comparison itself, and how ExceptString lets the row being renamed keep its own
            // name, is left to SntlLib.IsExist.
            return SntlLib.IsExist(NewNameTag, NameList, ExceptString);
        }

        /// <summary>
        /// リストビュー中の項目のラベルの編集前のイベントです。
        /// お気に入り連画にのみ編集が許可されるフラグによってラベルの編集を許可するかを制御します。
        /// </summary>
        private void MainListView_BeforeLabelEdit(object sender, LabelEditEventArgs e)
        {
            // The default of false means that an edit with no selected row is always cancelled.
            bool EnableRnameChannel = false;
            ListView myListView = (ListView)sender;

            if (myListView.SelectedItems.Count > 0)
            {
                SntlDB_Node obj = myListView.SelectedItems[0].Tag as SntlDB_Node;
                // Whether a row may be renamed is the node's own EnableRnameChannel flag, so only
                // node types that allow it get the edit box.
                EnableRnameChannel = obj.EnableRnameChannel;
            }

            if (EnableRnameChannel == false)
            {
                // Cancelling here stops the edit box from opening at all, so AfterLabelEdit is not
                // reached for such rows.
                e.CancelEdit = true;
            }
        }

        /// <summary>
        /// リストビュー中の項目の選択状態が変更されたときのイベントです。
        /// </summary>
        private void MainListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            // リストビューの項目が選択されている場合は、処理を実行して
            // ボタンの有効化制御を実行して、状態表示を更新します。
            if (this.MainListView.SelectedItems.Count > 0)
            {
                // As on Enter, the first selected row decides the buttons. With several rows
                // selected, commands are enabled by the first row's flags but act on all selected
                // rows.
                SntlDB_Node node = this.MainListView.SelectedItems[0].Tag as SntlDB_Node;
                this.ChangeButtonState(node);
            }
            else
            {
                this.ChangeButtonState(null);
            }
        }

        /// <summary>
        /// 終了メニューのイベントです。
        /// </summary>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing, and the user may cancel there.
            this.Close();
        }

        /// <summary>
        /// タイマーによるメインフォーム表示更新イベントです。
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // One call per second keeps the title in step with edits made anywhere, including
            // inside modal dialogs.
            this.ModifiyTitle();
        }

        /// <summary>
        /// 任意の日・作成者で新規プロファイルを作成する処理です。
        /// </summary>
        private void ProcNew()
        {
            // 固有作業以下を全部破棄して初期化するので、事前にユーザ意思確認が必要。
            DialogResult result = DialogResult.None;
            // A new profile replaces the working data, so unsaved changes are offered for saving
            // first, and Cancel leaves everything as it was.
            if (Database.IsModified() == true)
            {
                result = SentinelMessage.ShowSaveConfirmDialog();
                // Any answer except Cancel goes on to the name dialog.
                if (DialogResult.Cancel == result) return;
            }

            // ユーザー プロファイル名入力窓を開いてプロファイル名を入力させるダイアログ窓でデータベースを新規作成します。
            using NewProfileForm NewProfileDialog = new NewProfileForm();
            // Closing the name dialog without OK leaves the current profile loaded and untouched.
            result = NewProfileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                try
                {
                    // CreateNew receives the name from the dialog, and Initialize then reloads the
                    // tree from the new profile.
                    Database.ProfileDatabase.CreateNew(NewProfileDialog.NewName);
                    this.Initialize();
                }
                catch (Exception Ex)
                {
                    // If creation or reload throws, the message is shown and the form keeps
                    // whatever tree it had.
                    SentinelMessage.Show(SntlMsgId.FailureCreateNew, Ex.Message);
                }
            }
        }

        /// <summary>
        /// 既存のプロファイルを開く処理です。
        /// </summary>
        private void ProcOpen()
        {
            // 固有作業以下を全部破棄して初期化するので、事前にユーザ意思確認が必要。
            DialogResult result = DialogResult.None;
            // Opening another profile replaces the working data, so the same save prompt as in
            // ProcNew comes first.
            if (Database.IsModified() == true)
            {
                result = SentinelMessage.ShowSaveConfirmDialog();
                if (DialogResult.Cancel == result) return;
            }

            // プロファイル選択画面を表示して、ユーザに作業プロファイルの名称を選択させます。
            using SelectProfileForm SelectProfileDialog = new SelectProfileForm(false);
            // The false argument opens the selection dialog in its open mode; ProcSaveAs passes
            // true.
            result = SelectProfileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                try
                {
                    string ProfileName = SelectProfileDialog.GetSelectedName();
                    // Open switches the profile, and Initialize then rebuilds every view from it.
                    Database.ProfileDatabase.Open(ProfileName);
                    this.Initialize();
                }
                catch (Exception Ex)
                {
                    SentinelMessage.Show(SntlMsgId.FailureLoadProfile, Ex.Message);
                }
            }
        }

        /// <summary>
        /// プロファイルを上書き保存する処理です。
        /// </summary>
        private void ProcSave()
        {
            try
            {
                // On success the title is refreshed at once, rather than waiting up to a second
                // for timer1 to drop the "(updated)" suffix.
                Database.Save();
                // ModifiyTitle is skipped when Save throws, so the title keeps showing the unsaved
                // state.
                this.ModifiyTitle();
            }
            catch (Exception Ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureSaveProfile, Ex.Message);
            }
        }

        /// <summary>
        /// プロファイルに別名をつけて保存する処理です。
        /// あらたにメタデータを作成して、プロファイル作業用のデータをコピーして保存します。
        /// </summary>
        private void ProcSaveAs()
        {
            // 作業中のプロファイル名を取得しておきます。
            string CurrentProfileName = SntlFile.CurrentProfileName;

            // プロファイル選択画面を表示して、ユーザに作業プロファイルの名称を選択させます。
            using SelectProfileForm SelectProfileDialog = new SelectProfileForm(true);
            DialogResult result = SelectProfileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The name is compared with the one read before the dialog opened, so choosing the
                // current name skips creation and copying and just saves.
                string NewProfileName = SelectProfileDialog.GetSelectedName();
                // A different name first gets a new profile entry and then a copy of the current
                // profile's folder; the copy must follow CreateNew, which makes the target.
                if (NewProfileName != CurrentProfileName)
                {
                    try
                    {
                        // If either step throws, the method returns before Database.Save, so
                        // nothing more is written after a failed create or copy.
                        Database.ProfileDatabase.CreateNew(NewProfileName);
                        SntlFile.CopyProfileFolder(CurrentProfileName, NewProfileName);
                    }
                    catch (Exception Ex)
                    {
                        SentinelMessage.Show(SntlMsgId.FailureSave, Ex.Message);
                        return;
                    }
                }
                // This save runs for both a new name and the current one.
                Database.Save();
                this.ModifiyTitle();
            }
        }

        /// <summary>
        /// プロファイル設定ダイアログを開く処理です。
        /// </summary>
        private void ProcProfile()
        {
            using ProfileForm ProfileDialog = new ProfileForm();
            // The profile dialog can change the profile name and values the list displays, so both
            // the title and the list are redrawn afterwards.
            ProfileDialog.ShowDialog();
            this.ModifiyTitle();
            // GuiListView is null until a tree node has been selected.
            GuiListView?.Refresh();
        }

        /// <summary>
        /// ハンディスキャナから読み込みを実行する処理です。
        /// </summary>
        private void ProcReadFormHp()
        {
            // Pending edits are written to disk before the transfer dialog opens, because the
            // dialog works on files.
            Database.Save();
            using AccessOptionForm AccessDialog = new AccessOptionForm(false);
            AccessDialog.ShowDialog();
            // Initialize runs whatever the dialog returned, so the tree is always reloaded from
            // disk after a read attempt.
            Initialize();
        }

        /// <summary>
        /// ハンディスキャナの書き込みを実行する処理です。
        /// </summary>
        private void ProcWriteToHp()
        {
            Database.Save();

            // At most 256 favorites lists may be marked for download before a write. For example,
            // 256 lists proceed, while 257 show a message and open the profile dialog instead.
            if (Database.FavoriteDatabase.FaveDbConfig.HowManyIsDL_On() <= 256)
            {
                using AccessOptionForm AccessDialog = new AccessOptionForm(true);
                AccessDialog.ShowDialog();
            }
            else
            {
                // In the over-limit case no write takes place. The user can turn off download on
                // some lists in the dialog, and the write has to be started again.
                SentinelMessage.Show(SntlMsgId.OverDownLoadListsWriteHp);
                using ProfileForm ProfileDialog = new ProfileForm("Favorites Lists");
                // The string argument is passed to the profile dialog, which receives "Favorites
                // Lists" instead of the default used by ProcProfile.
                ProfileDialog.ShowDialog();
                Database.Save();
            }
        }

        /// <summary>
        /// ハンディスキャナの工場出荷状態復帰処理です。
        /// </summary>
        private void ProcRestoreFactorySetting()
        {
            // Clearing user data needs three separate OKs: a drive selection and two
            // confirmations. Any other answer at any step ends the method with no change.
            SelectHpDriveForm SelectHpDialog = new SelectHpDriveForm(true);
            DialogResult result = SelectHpDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The second confirmation below is asked only after this one returns OK.
                result = SentinelMessage.Show(SntlMsgId.ConfirmRestoreSetting, SntlMsgLevel.Confirm);
                if (result == DialogResult.OK)
                {
                    // Only after the second confirmation does the restore dialog run.
                    result = SentinelMessage.Show(SntlMsgId.ConfirmRestoreSetting2nd, SntlMsgLevel.Confirm);
                    if (result == DialogResult.OK)
                    {
                        using RestoreFactorySettingForm RestoreDialog = new RestoreFactorySettingForm();
                        RestoreDialog.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// ハンディスキャナのファームウェアリストアを実行する処理です。
        /// </summary>
        private void ProcUpdateFirmwares()
        {
            SelectHpDriveForm SelectHpDialog = new SelectHpDriveForm(false);
            DialogResult result = SelectHpDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The free-space check runs after a drive has been chosen and before the update
                // dialog opens.
                SntlFile.CheckSdFreeSpace();
                using UpdateForm UpdateDialog = new UpdateForm();
                UpdateDialog.ShowDialog();
                // The tree is reloaded only when the update dialog asks for it, so a cancelled
                // update leaves the current views as they are.
                if (UpdateDialog.IsInitializeRequest() == true)
                {
                    Initialize();
                }
            }
        }

        /// <summary>
        /// Updates the full database from the update server.
        /// </summary>
        private void ProcUpdateMasterHpdb()
        {
            using UpdateHpdbForm UpdateDialog = new UpdateHpdbForm();
            UpdateDialog.ShowDialog();
            // Same pattern as the firmware update: Initialize only on the dialog's request, so
            // closing it without changes keeps the tree and the list.
            if (UpdateDialog.IsInitializeRequest() == true)
            {
                Initialize();
            }
        }

        /// <summary>
        /// オプションダイアログ表示・動作処理です。
        /// </summary>
        private void ProcOptionDialog()
        {
            using OptionForm OptionDialog = new OptionForm();
            OptionDialog.ShowDialog();
            // Options can change what is loaded or how it is shown, and the dialog itself decides
            // whether that needs a full reload.
            if (OptionDialog.IsInitializeRequest() == true)
            {
                Initialize();
            }
        }

        /// <summary>
        /// お気に入りリストを新規に作成する処理です。
        /// </summary>
        private void ProcCreateFavoriteList()
        {
            using NewFaveFileForm NewFaveFileDialog = new NewFaveFileForm(null);
            DialogResult result = NewFaveFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                try
                {
                    FaveConfig FaveDbConfig = Database.FavoriteDatabase.FaveDbConfig;
                    // The true argument is passed along with the new name to the config's
                    // AppendFavoriteList; the config is then saved on its own.
                    FaveDbConfig.AppendFavoriteList(NewFaveFileDialog.NewName, true);
                    // The config is saved straight away, so the new list exists on disk before the
                    // tree is refreshed from the database.
                    FaveDbConfig.Save();

                    // データ変更を反映させて、ツリービューを更新します。
                    this.GuiTreeView.RefreshFavoriteList();
                    // The list is renewed in case it is showing the favorites lists of the config
                    // node, and the null check covers the case where no node has been selected
                    // yet.
                    this.GuiListView?.Renewal();
                }
                catch (Exception Ex)
                {
                    SentinelMessage.Show(SntlMsgId.FailureCreateFaveList, Ex.Message);
                }
            }
        }

        /// <summary>
        /// お気に入りリストの複製する処理です。
        /// ファイル構成やフォルダ構造の取扱があるので、データベース上を
        /// ゴリゴリ複製せず、データ モデルの外部操作関数にまかせます。
        /// </summary>
        private void ProcCopyFavoriteList()
        {
            using NewFaveFileForm NewFaveFileDialog = new NewFaveFileForm(null);
            DialogResult result = NewFaveFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                Cursor MouseCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    // データベースファイルの変更に伴って作業データベースの変更を確定させて、実行をお任せして１件を更新します。
                    Database.Save();

                    // ツリービューの右クリックメニューからの実行なので、選択された
                    // テータ モデルの名称を取得して、新しい名称を取得して、操作をモデルに伝えます。
                    GuiTreeNode SelectedFolderNode = this.MainTreeView.SelectedNode as GuiTreeNode;
                    // The source list is named by the selected tree node's text, so this command
                    // works only while the selected node is the favorites list itself, which the
                    // EnableCopy flag controls.
                    string OldName = SelectedFolderNode.Text;
                    string NewName = NewFaveFileDialog.NewName;
                    // The copy works on saved files, which is why the working data is saved before
                    // it and again after it.
                    Database.FavoriteDatabase.Copy(OldName, NewName);

                    // データ変更を反映させて、ツリービューを更新します。
                    Database.Save();
                    // Passing the new name to the refresh makes the tree add or update the copied
                    // list's node.
                    this.GuiTreeView.RefreshFavoriteList(NewFaveFileDialog.NewName);
                }
                catch (Exception Ex)
                {
                    SentinelMessage.Show(SntlMsgId.FailureCopyFaveList, Ex.Message);
                }
                Cursor.Current = MouseCursor;
            }
        }

        /// <summary>
        /// お気に入りリストの名称を変更する処理です。
        /// ファイル構成やフォルダ構造の取扱があるので、データベース上を
        /// ゴリゴリ変更せず、データ モデルの外部操作関数にまかせます。
        /// </summary>
        private void ProcRenameFavoriteList()
        {
            // ツリービューの右クリックメニューからの実行オペレーションなので、
            // 選択されたノードに紐付けられたデータベース領を取得して、ダイアログを開きます。
            GuiTreeNode SelectedFolderNode = this.MainTreeView.SelectedNode as GuiTreeNode;
            using NewFaveFileForm NewFaveFileDialog = new NewFaveFileForm(SelectedFolderNode.Text);
            // The dialog opens with the current list name filled in. Closing it without OK renames
            // nothing.
            DialogResult result = NewFaveFileDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                Cursor MouseCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    // ダイアログを開いたので、画面を再描画して、データベースファイルの変更に伴って
                    // 作業データベースの変更を確定させて、実行をお任せして１件を更新します。
                    SntlLib.DoEvents();
                    // DoEvents lets the screen repaint after the dialog closes, before the slower
                    // save and rename. Because other events may run during it, the selected node
                    // is read again below.
                    Database.Save();

                    // データベースのオブジェクトを取得して
                    // 新しい名称を取得して、操作をモデルに伝えます。
                    SelectedFolderNode = this.MainTreeView.SelectedNode as GuiTreeNode;
                    // The old name comes from the node text and is passed to the model together
                    // with the new one, so the node text and the list name have to match before
                    // the rename.
                    string OldName = SelectedFolderNode.Text;
                    string NewName = NewFaveFileDialog.NewName;
                    Database.FavoriteDatabase.RenameWithSave(OldName, NewName);

                    // データ変更を反映させて、ツリービューを更新します。
                    Database.Save();
                    // Only the node text is changed rather than rebuilding the tree, which keeps
                    // the node's expansion state. It also keeps lazy loading by name working,
                    // since RenewalTreeNode looks lists up by this text.
                    SelectedFolderNode.Text = NewName;
                }
                catch (Exception Ex)
                {
                    SentinelMessage.Show(SntlMsgId.FailureRenameFaveList, Ex.Message);
                }
                Cursor.Current = MouseCursor;
            }
        }

        /// <summary>
        /// 選択中のお気に入りリストの末尾に項目を追加する処理です。
        /// 一覧にない場合にお気に入りリストを追加する機能もあります。
        /// </summary>
        private void ProcAppendFavorite()
        {
            // ツリービューもしくはリストビューで選択されているノードに関連付けられた
            // 汎用オブジェクトとお気に入りリストに関するオブジェクトを取得します。
            using SelectFavoritesForm SelectFavoriteDialog = new SelectFavoritesForm();
            // The focus is read before the dialog, which does not always give it back on closing.
            bool ListFocused = this.MainListView.Focused, TreeFocused = this.MainTreeView.Focused;
            // If the user closes the list chooser without OK, nothing is appended.
            DialogResult result = SelectFavoriteDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The chosen list is looked up by the name the dialog returns.
                FavoriteRoot favoriteList = Database.FavoriteDatabase.GetFavoriteLits(SelectFavoriteDialog.Selected);
                // The focus captured before the dialog decides the source. With neither control
                // focused at that time, nothing is appended even after OK.
                if (ListFocused == true)
                {
                    // リストビューの場合、複数の項目が追加されるので、それぞれのオブジェクトを追加して、
                    // 最後に今回追加したオブジェクトのお気に入りリスト名を取得しておきます。
                    string instanceName = "";
                    // Every selected row is appended to the same favorites list, in selection
                    // order.
                    foreach (ListViewItem item in this.MainListView.SelectedItems)
                    {
                        SntlDB_Node favoriteEntry = item.Tag as SntlDB_Node;
                        favoriteEntry.AppendFavorite(favoriteList);
                        // Only the last row's parent system name is kept. The tree refresh below
                        // uses it, so rows from one parent update one branch.
                        instanceName = favoriteEntry.ParentSystem.ToString();
                    }

                    // 操作したデータベースに関係するお気に入りリストのツリーを更新します。
                    if (instanceName != "")
                    {
                        // An empty selection leaves instanceName empty, and the tree is then not
                        // refreshed.
                        this.GuiTreeView.RefreshFavoriteList(favoriteList.DispName, instanceName);
                    }
                }
                else if (TreeFocused == true)
                {
                    // ツリービューの場合は、ただ、一つだけ追加するので、処理はかんたんになります。
                    GuiTreeNode selected = this.MainTreeView.SelectedNode as GuiTreeNode;
                    // From the tree, only the selected node itself is appended, together with
                    // whatever that node's AppendFavorite includes.
                    SntlDB_Node node = selected.Tag as SntlDB_Node;
                    node.AppendFavorite(favoriteList);
                    string instanceName = node.ParentSystem.ToString();

                    // 操作したデータベースに関係するお気に入りリストのツリーを更新します。
                    SntlLib.DoEvents();
                    // DoEvents first lets the screen repaint after the dialog, and then the
                    // favorites branch is refreshed for this list and system.
                    this.GuiTreeView.RefreshFavoriteList(favoriteList.DispName, instanceName);
                }
            }
        }

        /// <summary>
        /// 選択中のお気に入り項目を削除します。
        /// </summary>
        private void ProcRemoveFavorite()
        {
            // The focus is read before the message, which does not always give it back on closing.
            bool ListFocused = this.MainListView.Focused, TreeFocused = this.MainTreeView.Focused;
            // One confirmation covers every branch below, whether a whole list, several lists or a
            // single entry is removed.
            DialogResult result = SentinelMessage.Show(SntlMsgId.ConfirmDeleteFavoriteList, SntlMsgLevel.Confirm);
            if (result == DialogResult.OK)
            {
                Cursor MouseCursor = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    // リストビューの中でフォーカスされているならば選択された項目持っている
                    // オブジェクトのリストを作成して、お気に入りリストを処理するアルゴリズムを
                    // 活かす形でお気に入りを削除する。
                    if (ListFocused == true)
                    {
                        // With the list focused, the tree's selected node is the parent of all the
                        // rows and decides what the rows are.
                        GuiTreeNode parentNode = this.MainTreeView.SelectedNode as GuiTreeNode;
                        SntlDB_Node node = parentNode.Tag as SntlDB_Node;
                        // The rows are favorites lists only when the parent is the favorites
                        // config itself. Any other parent means the rows are entries inside one
                        // list.
                        if (node == Database.FavoriteDatabase.FaveDbConfig)
                        {
                            // 現在画面で扱っているデータベースをすべて確定させた状態にする。
                            Database.Save();

                            // 選択された項目を取得して、該当する基礎オブジェクトを取得して、削除リストに詰めます。
                            List<string> FavoriteListName = new List<string>();
                            // Each row's object text is taken as the list name, and the names are
                            // gathered before anything is removed, so the loop never walks a
                            // collection that is shrinking.
                            foreach (ListViewItem item in this.MainListView.SelectedItems)
                            {
                                SntlDB_Node fctNode = item.Tag as SntlDB_Node;
                                string parentName = fctNode.ToString();
                                FavoriteListName.Add(parentName);
                            }

                            // 削除リストに記載されている名称のお気に入りリストを削除して
                            // データベースを確定させて、ツリーを更新してからデータを確定して、
                            // リストビューを更新して子供がいなくなったらツリービューにフォーカスを切り替えます。
                            Database.FavoriteDatabase.RemoveWithSave(FavoriteListName);
                            // The model removal happens before the tree update, so the tree drops
                            // only nodes whose lists were passed to the model.
                            this.GuiTreeView.RemovedFavoritesLisEntryNode(FavoriteListName);
                            Database.Save();
                            this.GuiListView?.Renewal();
                            // When the last row is gone the focus moves to the tree, so later
                            // Focused-based commands do not act on an empty list.
                            if (this.MainListView.Items.Count == 0) this.MainTreeView.Focus();
                        }
                        else
                        {
                            // お気に入りリスト以下のすべてを削除する操作
                            this.DeleteOnListView();
                        }
                    }
                    else if (TreeFocused == true)
                    {
                        GuiTreeNode selected = this.MainTreeView.SelectedNode as GuiTreeNode;
                        SntlDB_Node node = selected.Tag as SntlDB_Node;
                        // A Root-level node is a whole favorites list and is removed by its name.
                        // Any other level is a single entry under one list.
                        if (node.Sdbn_Level == SDBN_LEVEL.Root)
                        {
                            // お気に入りリストを削除する操作
                            this.DeleteFavoriteListRoot(selected.Text);
                        }
                        else
                        {
                            // リーフレベルのお気に入りを削除する操作
                            this.DeleteOnTreeView();
                        }
                    }
                }
                catch (Exception Ex)
                {
                    SentinelMessage.Show(SntlMsgId.FailureRemoveFaveList, Ex.Message);
                }
                Cursor.Current = MouseCursor;
            }
        }

        /// <summary>
        /// リストビューでのみ使用するお気に入り項目の削除処理です。
        /// </summary>
        private void DeleteOnListView()
        {
            // フォーカスされたお気に入り項目を表示するリストビューに入っているオブジェクトを
            // すべて削除を実行します。親ノードがフォーカスされているのは保証されている。
            GuiTreeNode selected = this.MainTreeView.SelectedNode as GuiTreeNode;
            // favoriteList is reset for each row inside the loop, and it is declared out here only
            // because it is reused.
            FavoriteRoot favoriteList = null;

            // リストビューから削除するので一旦、エントリのオブジェクト以外を削除して、
            // エントリ自身が紐付くツリーノードを削除して、リストビューの取り出しが終わった段階で
            // 先ほど削除したエントリのオブジェクトを消して、画面更新を行います。
            List<ListViewItem> delItem = new List<ListViewItem>();
            foreach (ListViewItem item in this.MainListView.SelectedItems)
            {
                // 削除対象のエントリを親お気に入りリストから、
                // トップグループデータの紐付けから離脱させます。
                SntlDB_Node node = item.Tag as SntlDB_Node;
                // Each row's own root list is used, so the node is detached from the list it
                // belongs to.
                favoriteList = node.ParentRoot as FavoriteRoot;
                if (node != null && favoriteList != null)
                {
                    node.Remove(favoriteList);
                }

                // トップグループデータの紐付けからエントリが離脱させた状態なので
                // あとはツリービューからエントリを消します。しかしながら、いまは
                // リストボックス上を走っているので、ツリービュー操作を実行したら、
                // 抜けた穴がそのまま反映されてしまうので、あとで処理します。
                // リストビューの反映もおなじような理由で後送りします。
                delItem.Add(item);
                // The matching tree node is removed as each row is handled; the rows themselves
                // wait for the second loop.
                GuiTreeNode entryNode = GuiTreeView.GetMatchNode(selected, (SntlDB_Node)item.Tag);
                if (entryNode != null)
                {
                    entryNode.Remove();
                }
            }

            // The rows are removed here, after the loop over SelectedItems, because removing them
            // during that loop would change the collection being walked.
            foreach (ListViewItem item in delItem)
            {
                this.MainListView.Items.Remove(item);
            }
            // As in the other removal path, an emptied list hands the focus back to the tree.
            if (this.MainListView.Items.Count == 0) this.MainTreeView.Focus();
        }

        /// <summary>
        /// ツリービューでのみ使用するお気に入り項目の削除処理です。
        /// </summary>
        private void DeleteOnTreeView()
        {
            // ツリービューでフォーカスされた項目を削除します。
            // 操作対象が明確なので、モデル操作の完結後にツリーから削除してもいいでしょう。
            GuiTreeNode target = this.MainTreeView.SelectedNode as GuiTreeNode;
            // The tree node is removed even when the model step is skipped because its root is not
            // a favorites list.
            SntlDB_Node node = target.Tag as SntlDB_Node;
            FavoriteRoot favoriteList = node.ParentRoot as FavoriteRoot;
            if (node != null && favoriteList != null)
            {
                node.Remove(favoriteList);
            }
            // Removing the node selects another one in the tree, which raises AfterSelect and
            // rebuilds the list for it.
            target.Remove();
        }

        /// <summary>
        /// お気に入りリストを削除する操作を実行します。
        /// </summary>
        private void DeleteFavoriteListRoot(string FavoriteListName)
        {
            // The steps run in a fixed order: commit all edits, remove the list with its own save,
            // save again, and only then drop the tree node, which by then stands for a list that
            // is gone.
            Cursor MouseCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // 現在画面で扱っているデータベースをすべて確定させた状態にする。
            Database.Save();

            // 削除アルゴリズム内で保存処理が介入するので、探索ライブラリを介して直接削除対象を削除するのがベスト。
            // ツリーに残っているリストエントリから直接削除するとツリー反映前に該当オブジェクトは消えているので
            // せめてファイル名で指定するしかない。お気に入りリストを削除して、削除が完了したらツリーから削除します。
            Database.FavoriteDatabase.RemoveWithSave(FavoriteListName);
            // This second save writes the state left after the removal, which may also have
            // touched other data.
            Database.Save();
            // The same helper as in the multi-list path takes the single name, so both paths
            // update the tree the same way.
            this.GuiTreeView.RemovedFavoritesLisEntryNode(FavoriteListName);
            Cursor.Current = MouseCursor;
        }

        /// <summary>
        /// アボイドの設置状態を一括で設定する処理です。
        /// </summary>
        private void ProcChangeAvoid(bool value)
        {
            Cursor MouseCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // リストビューがフォーカスされているか、ツリービューがフォーカスされているかでオペレーションが異なります。
            // リストビューの場合は、選択された子供のエントリをアボイド設定を変更します。
            // ツリービューの場合はフォーカスされら項目です。
            if (this.MainListView.Focused == true)
            {
                // In this method the focus is read live, not captured before a dialog, because no
                // dialog opens before it.
                foreach (ListViewItem item in this.MainListView.SelectedItems)
                {
                    SntlDB_Node node = item.Tag as SntlDB_Node;
                    node.SetAvoid(value);
                }
                this.GuiListView.Refresh();

                // リストビューの観点から分かっている子供以下のアボイド状態表示も
                // 全て更新しておく。条件が複雑になることを避ける為。
                GuiTreeNode selected = this.MainTreeView.SelectedNode as GuiTreeNode;
                // The parent tree node is refreshed with all its descendants, since the changed
                // rows are its children and their avoid marks show in the tree too.
                selected.RefreshWithSubnodes();
            }
            else if (this.MainTreeView.Focused == true)
            {
                // From the tree only the selected node is changed. Whatever its SetAvoid does to
                // its children is not redrawn here, because only that node is refreshed.
                GuiTreeNode selected = this.MainTreeView.SelectedNode as GuiTreeNode;
                SntlDB_Node node = selected.Tag as SntlDB_Node;
                node.SetAvoid(value);
                selected.Refresh();
            }

            Cursor.Current = MouseCursor;
        }

        /// <summary>
        /// 任意のフォルダの任意のアイテムに対して、アボイド項目を
        /// 集中的に閲覧と編集する機能です。
        /// </summary>
        private void ProcReviewAvoid()
        {
            // ユーザ入力が。OK（決定）でない場合は、何も変更を入れずに終了する。
            ReviewAvoidForm ReviewAvoidDialog = null;
            // The dialog is disposed in finally rather than with using, so it is freed even if
            // building it or refreshing afterwards throws.
            List<GuiTreeNode> ClickTreeNode = new List<GuiTreeNode>();
            try
            {
                if (this.MainListView.Focused == true)
                {
                    // リストビュー中で選択中のアイテムだけすべて調査できるようレビューノードの心臓を集める。
                    // レビューノードはツリービュー上に復元された完全版の情報が存在する必要があることを
                    // ガードするための実行都合で、この高域へのアクセスはツリービューのノードを選択してもらう都合がある。
                    foreach (ListViewItem item in this.MainListView.SelectedItems)
                    {
                        // The selected tree node is the parent of the list rows, and rows are
                        // matched to its children by text. Two children with the same name as one
                        // row are both added.
                        GuiTreeNode selected = this.MainTreeView.SelectedNode as GuiTreeNode;
                        foreach (GuiTreeNode fixNode in selected.Nodes)
                        {
                            // Each selected row scans every child. For example, 3 rows under 100
                            // children make 300 comparisons.
                            if (fixNode.Text == item.Text) ClickTreeNode.Add(fixNode);
                        }
                    }
                }
                else if (this.MainTreeView.Focused == true)
                {
                    // ツリービュー中で選択中のアイテムだけ調査できるようレビューノードの心臓を集める。
                    // リストビューと違い、選択項目が一つしか判別されないのが違いですが、
                    // 設計は同じ考え方をしております。
                    GuiTreeNode selected = this.MainTreeView.SelectedNode as GuiTreeNode;
                    ClickTreeNode.Add(selected);
                }

                // アボイド確認・設定画面を表示する都合上、詳細情報が必要なので、レビューノードに
                // 紐付けられたツリービュー・ノードを先に更新して、アボイド閲覧フォームを表示する。
                foreach (GuiTreeNode entry in ClickTreeNode)
                {
                    // The review form needs complete data, so every marker child in each chosen
                    // subtree is loaded before the form opens, even though this can be slow on
                    // large systems.
                    this.RenewalTreeNodeAll(entry);
                }

                // あとはそつなく呼び出すだけ。
                ReviewAvoidDialog = new ReviewAvoidForm(ClickTreeNode);
                // The form receives the tree nodes, not the rows, so it sees the same objects and
                // hierarchy as the tree.
                ReviewAvoidDialog.ShowDialog();

                // 何か変更を受けたならば、メインページの表示を更新する。
                if (ReviewAvoidDialog.IsModified())
                {
                    // Both the list and each reviewed subtree are redrawn only when the form
                    // reports a change.
                    this.GuiListView.Refresh();
                    foreach (GuiTreeNode entry in ClickTreeNode)
                    {
                        entry.RefreshWithSubnodes();
                    }
                }
            }
            catch (Exception Ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, Ex.Message);
            }
            finally
            {
                // The dialog variable is null when it was never created, for example when loading
                // the subtrees threw.
                if (ReviewAvoidDialog != null)
                {
                    ReviewAvoidDialog.Dispose();
                    ReviewAvoidDialog = null;
                }
            }
        }

        /// <summary>
        /// サイト・グループに紐付く車両インベントリの諸情報を表示する機能です。
        /// Motorolaの車両インベントリを表示するようにしてあり、EDACS / LTR には機能しない。
        /// </summary>
        private void ProcViewFleetMap()
        {
            hpdbTrunk fleetData = null;
            // Only the first selected row is used, and a row or node whose tag is not a trunk
            // system leaves fleetData null, so nothing opens.
            if (this.MainListView.Focused == true)
            {
                if (this.MainListView.SelectedItems.Count >= 1)
                {
                    ListViewItem SelectedItem = this.MainListView.SelectedItems[0];
                    fleetData = SelectedItem.Tag as hpdbTrunk;
                }
            }
            else if (this.MainTreeView.Focused == true)
            {
                GuiTreeNode selected = this.MainTreeView.SelectedNode as GuiTreeNode;
                fleetData = selected.Tag as hpdbTrunk;
            }

            // The fleet-map dialog opens only when a trunk object was found; otherwise the command
            // does nothing visible.
            if (fleetData != null)
            {
                VewFleetMapForm ViewDialog = new VewFleetMapForm(fleetData);
                ViewDialog.ShowDialog();
            }
        }

        /// <summary>
        /// サイト・グループに紐付く周波数チャンネルの諸情報を表示する機能です。
        /// Motorolaの周波数チャンネルを表示するようにしてあり、EDACS / LTR には機能しない。
        /// </summary>
        private void ProcViewBandPlan()
        {
            // As in ProcViewFleetMap, the first selected row or the selected tree node supplies
            // the object, and only a site tag is accepted.
            hpdbSite channelsData = null;
            if (this.MainListView.Focused == true)
            {
                if (this.MainListView.SelectedItems.Count >= 1)
                {
                    ListViewItem SelectedItem = this.MainListView.SelectedItems[0];
                    channelsData = SelectedItem.Tag as hpdbSite;
                }
            }
            else if (this.MainTreeView.Focused == true)
            {
                GuiTreeNode selected = this.MainTreeView.SelectedNode as GuiTreeNode;
                channelsData = selected.Tag as hpdbSite;
            }

            if (channelsData != null)
            {
                // The band plan form depends on the parent system's type. Motorola uses one form,
                // P25 Standard, ProVoice and P25 TDMA share another, and any other type shows nothing.
                hpdbTrunk parent = channelsData.ParentSystem as hpdbTrunk;
                // The parent system's type picks the form; a type not listed in the switch falls
                // through with no dialog and no message.
                SystemTypes systemType = parent.SystemType.SystemType;
                switch (systemType)
                {
                    case SystemTypes.Motorola:
                        ViewBandPlanMotForm ViewMotDialog = new ViewBandPlanMotForm(channelsData);
                        ViewMotDialog.ShowDialog();
                        break;
                    case SystemTypes.P25Standard:
                    case SystemTypes.Provoice:
                    case SystemTypes.P25X2_TDMA:
                        ViewBandPlanP25Form ViewP25Dialog = new ViewBandPlanP25Form(channelsData);
                        ViewP25Dialog.ShowDialog();
                        break;
                }
            }
        }

        private void ProgramFaveToolStripButton_Click(object sender, EventArgs e)
        {
            this.ProcFavoritesEditor();
        }

        /// <summary>
        /// お気に入りリスト編集プログラムを内蔵して利用する処理です。
        /// </summary>
        private void ProcFavoritesEditor()
        {
            // node stays null unless the chooser returns OK, so the editor and the reload below
            // run only after a choice.
            SntlDB_Node node = null;

            // お気に入りリスト関連の名称を取得して、
            // システム選択 → システム
            // システム選択お気に入りリスト選択 → システム
            // システムお気に入りリスト選択 → お気に入りリスト
            // お気に入りリスト選択 → お気に入りリスト
            string prefixName = this.getSelectedFavoritesListName();

            // 現在画面で扱っているデータベースをすべて確定させた状態にする。
            Database.Save();

            using SelectFavoritesForm SelectFavoriteDialog = new SelectFavoritesForm(prefixName);
            DialogResult result = SelectFavoriteDialog.ShowDialog();
            if (result == DialogResult.OK)
            {
                // The chosen name is turned back into the list object; its ToString gives the name
                // the editor opens.
                node = Database.FavoriteDatabase.GetFavoriteLits(SelectFavoriteDialog.Selected);
            }
            // Initialize always runs after the editor here, even when ProcProgramFavoritesList has
            // already reloaded on the editor's request.
            if (node != null)
            {
                this.ProcProgramFavoritesList(node);
                this.Initialize();
            }
        }

        /// <summary>
        /// ツリービューもしくはリストビューで選択されているノードに関連付けられた
        /// お気に入りリストに関するオブジェクトの名称を取得する処理です。
        /// </summary>
        private string getSelectedFavoritesListName()
        {
            // A null result means no hint. It comes back when neither control is focused, nothing
            // is selected, or the node's root is not one of the two favorites-list types.
            string prefixName = null;
            SntlDB_Node node = null;

            // ノードが紐付くお気に入りリストを取得します・
            if (this.MainListView.Focused == true)
            {
                if (this.MainListView.SelectedItems.Count > 0)
                {
                    node = this.MainListView.SelectedItems[0].Tag as SntlDB_Node;
                }
            }
            else if (this.MainTreeView.Focused == true)
            {
                node = this.MainTreeView.SelectedNode.Tag as SntlDB_Node;
            }

            // ノードからお気に入りリストを特定する為にルート要素を取得して、ルート要素が
            // 既知のお気に入りリストの獲得なら要素中の名称要素を文字列としてとらえて保持します。
            // さらに、ルート要素がさらに上位のお気に入りリストならば文字列としてとらえて保持します。
            if (node != null)
            {
                // ParentRoot climbs to the top object the node belongs to, so an entry deep inside
                // a list still yields that list's name.
                SntlDB_Node root = node.ParentRoot;
                if (root is pf_FaveList) prefixName = root.ToString();
                if (root is FavoriteRoot) prefixName = root.ToString();
            }

            return prefixName;
        }

        private void programFavoritesListStripMenuItem_Click(object sender, EventArgs e)
        {
            // The menu item passes the node itself, not a chosen list, so ToString of the selected
            // row or tree node becomes the list name the editor opens.
            SntlDB_Node node = null;
            if (this.MainListView.Focused == true)
            {
                if (this.MainListView.SelectedItems.Count > 0)
                {
                    node = this.MainListView.SelectedItems[0].Tag as SntlDB_Node;
                    this.ProcProgramFavoritesList(node);
                }
            }
            else if (this.MainTreeView.Focused == true)
            {
                GuiTreeNode selected = this.MainTreeView.SelectedNode as GuiTreeNode;
                node = selected.Tag as SntlDB_Node;
                this.ProcProgramFavoritesList(node);
            }
        }

        /// <summary>
        /// Opens the favorites editor for the list named by Source and reloads the views if the
        /// editor asks. Callers are expected to pass a node whose ToString is a favorites list
        /// name.
        /// </summary>
        private void ProcProgramFavoritesList(SntlDB_Node Source)
        {
            FavoritesEditor FavoritesEditorDialog = null;
            try
            {
                // Pending edits are written first, because the editor works on the saved data.
                Database.Save();
                string ListName = Source.ToString();
                FavoritesEditorDialog = new FavoritesEditor(ListName);
                FavoritesEditorDialog.ShowDialog();
                // The editor decides whether its changes need a full reload; otherwise the current
                // tree is kept.
                if (FavoritesEditorDialog.IsInitializeRequest())
                {
                    this.Initialize();
                }
            }
            catch (Exception Ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, Ex.Message);
            }
            finally
            {
                // The editor is disposed even when it threw, and the variable is cleared with it.
                if (FavoritesEditorDialog != null)
                {
                    FavoritesEditorDialog.Dispose();
                    FavoritesEditorDialog = null;
                }
            }
        }

        /// <summary>
        /// お気に入りリストをソートするイベントです。
        /// </summary>
        private void ProcSortFavorites()
        {
            // The save and the sort dialog share one try, so a failed save is reported and the
            // dialog never opens.
            try
            {
                Database.Save();
                using SortFavoritesList SortFavoritesListDialog = new SortFavoritesList();
                // Initialize runs only when the dialog returns OK and also sets InitializeRequest,
                // so a cancelled sort keeps the current views.
                if (SortFavoritesListDialog.ShowDialog() == DialogResult.OK)
                {
                    if (SortFavoritesListDialog.InitializeRequest == true)
                    {
                        this.Initialize();
                    }
                }
            }
            catch (Exception Ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, Ex.Message);
            }
        }

        /// <summary>
        /// HPeファイルを取り込みのイベントです。
        /// </summary>
        private void importFromHpeFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The import must start from saved data, since it writes into a list file and then
            // reloads everything from disk.
            try
            {
                // 現在画面で扱っているデータベースをすべて確定させた状態にする。
                Database.Save();

                // コンテキストメニュー起動なので、コンテキストメニューを呼び出したコントロール側を調べて、
                // プレフィックスの名称を取得して選局リストダイアログを示して作業を継続します。
                string prefixName = this.getSelectedFavoritesListName();
                using SelectFavoritesForm SelectFavoriteDialog = new SelectFavoritesForm(prefixName);
                DialogResult result = SelectFavoriteDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // 選局リストダイアログが OK 発呼ならば Windows オープンファイルダイアログを開きます。
                    this.OpenFileDialog_ImportHpe.FileName = "*.hpe";
                    // Setting FileName to a wildcard and Filter to hpe files makes the file dialog
                    // open listing only .hpe files.
                    this.OpenFileDialog_ImportHpe.Filter = "hpe files (*.hpe)|*.hpe";
                    result = this.OpenFileDialog_ImportHpe.ShowDialog();

                    // HPe ファイルのファイル名を取得でき次第、データベースにお伝えしてインポートさせます。
                    if (result == DialogResult.OK)
                    {
                        // The target list is looked up only after a file has been chosen, and the
                        // import writes into that list object.
                        FavoriteRoot favoriteList = Database.FavoriteDatabase.GetFavoriteLits(SelectFavoriteDialog.Selected);
                        string FileName = this.OpenFileDialog_ImportHpe.FileName;
                        HomePatrolExportFile.Import(FileName, favoriteList);
                        // The list is saved before Initialize, because Initialize reloads from
                        // disk and would drop an import held only in memory.
                        favoriteList.Save();

                        // 処理の完了をユーザーに伝えて、ツリー等を再調整します。
                        this.Initialize();
                        SentinelMessage.Show(SntlMsgId.CompleteImportHpe, SntlMsgLevel.Information);
                    }
                }
            }
            catch (Exception Ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureImportHpe, Ex.Message);
            }
        }

        /// <summary>
        /// HPeファイルを書き出すイベントです。
        /// </summary>
        private void exportToHpeFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Exporting reads the saved list files, so the working edits are committed first.
            try
            {
                // 現在画面で扱っているデータベースをすべて確定させた状態にする。
                Database.Save();

                // コンテキストメニュー起動なので、コンテキストメニューを呼び出したコントロール側を調べて、
                // プレフィックスの名称を取得して選局リストダイアログを示して作業を継続します。
                string prefixName = this.getSelectedFavoritesListName();
                using SelectFavoritesForm SelectFavoriteDialog = new SelectFavoritesForm(prefixName, false);
                DialogResult result = SelectFavoriteDialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // プレフィックスの名称をお気に入りリストモデルの形に整形してモデルインスタンスを返します。
                    FavoriteRoot favoriteList = Database.FavoriteDatabase.GetFavoriteLits(SelectFavoriteDialog.Selected);
                    // This dialog narrows which systems go into the export; only its OK continues,
                    // and its result replaces favoriteList.
                    SelectSystemsForExport SelectSystemsExportDialog = new SelectSystemsForExport(favoriteList);
                    result = SelectSystemsExportDialog.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        // システムを絞り込んだ結果で「OK」し際は、絞り込んだモデルインスタンスを取り出して
                        // 名称が入力された HPe ファイルのダイアログを開きます。
                        favoriteList = SelectSystemsExportDialog.SelectedFavoritesList;
                        // The default file name is the list's display name made safe for a file
                        // name, plus ".hpe". For example, a list shown as "Fire" suggests
                        // "Fire.hpe".
                        this.SaveFileDialog_ExportHpe.FileName = FileLib.ForceValidFileName(favoriteList.DispName) + ".hpe";
                        this.SaveFileDialog_ExportHpe.Filter = "hpe files (*.hpe)|*.hpe";
                        result = this.SaveFileDialog_ExportHpe.ShowDialog();

                        // それでも「OK」ならば、ダイアログからファイル名を取得して、書き出しメソッドを呼び出して
                        // 処理完了を報告するエラー報告ダイアログを表示して完了の旨をユーザーに伝えます。
                        if (result == DialogResult.OK)
                        {
                            string HpeFileName = this.SaveFileDialog_ExportHpe.FileName;
                            // Export runs only with a non-empty path; the completion message below
                            // follows any OK from the file dialog.
                            if (!string.IsNullOrEmpty(HpeFileName))
                            {
                                HomePatrolExportFile.Export(HpeFileName, favoriteList);
                            }
                            SentinelMessage.Show(SntlMsgId.CompleteExportHpe, SntlMsgLevel.Information);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureExportHpe, Ex.Message);
            }
        }

        /// <summary>
        /// KMLファイルを書き出すイベントです。
        /// </summary>
        private void exportToKmlFileToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The KML is built from the saved database files, so the working edits are committed
            // first.
            try
            {
                // 現在画面で扱っているデータベースをすべて確定させた状態にする。
                Database.Save();

                // 必要な条件と、オペレーションの許可。
                ConditionKml ConditionKmlModal = new ConditionKml();
                // The conditions dialog supplies the range and the Google Earth choice that are
                // read below.
                if (ConditionKmlModal.ShowDialog() == DialogResult.OK)
                {
                    // 入力が揃っているので、保存ダイアログを呼び出して、書き出し先が決まった時点で、
                    // データベースファイルからKMLファイルを作成する。
                    this.SaveFileDialog_ExportKml.Filter = "kml files (*.kml)|*.kml";
                    // The filter limits the file dialog to .kml names.
                    if (this.SaveFileDialog_ExportKml.ShowDialog() == DialogResult.OK)
                    {
                        // KMLファイルは条件と書き出し先を取得できたので、処理を任せる。
                        string KmlFileName = this.SaveFileDialog_ExportKml.FileName;

                        // An empty path skips both the export and the cleanup.
                        if (!string.IsNullOrEmpty(KmlFileName))
                        {
                            // 条件の入手。
                            bool ChekcdGoogleEarth = ConditionKmlModal.Checkd_GoogleEarth;

                            // 条件の数値化。
                            using ExportKmlProgressForm DialogWindow = new ExportKmlProgressForm(KmlFileName, (decimal)ConditionKmlModal.Range, !ChekcdGoogleEarth);
                            // The progress form receives the path, the range as decimal and the
                            // inverse of the Google Earth choice. Only an OK result counts as a
                            // finished export.
                            if (DialogWindow.ShowDialog() == DialogResult.OK)
                            {
                                if (ChekcdGoogleEarth)
                                {
                                    // GoogleEarth が実行できない場合は、そのままエラー報告して動作。
                                    try
                                    {
                                        // Process.Start with a file path asks the shell to open
                                        // the file with its associated program; failure to start
                                        // is reported without undoing the export.
                                        Process.Start(KmlFileName);
                                    }
                                    catch (Exception Ex)
                                    {
                                        SentinelMessage.Show(SntlMsgId.FailureGoogleEarth, Ex.Message);
                                    }
                                }
                            }
                            else
                            {
                                // Any result other than OK deletes the file, so a cancelled or
                                // failed export does not leave a partial KML behind.
                                FileLib.ForceDelete(KmlFileName);
                            }
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                SentinelMessage.Show(SntlMsgId.CompleteExptortKml, Ex.Message);
            }
        }

        /// <summary>
        /// 任意のレンジ・グループに大量にお気に入りを投入する処理です。
        /// </summary>
        private void addChannelsOnRangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The whole operation is wrapped so that the finally block reloads the profile
            // whatever happens, including cancel at any dialog.
            try
            {
                // 現在画面で扱っているデータベースをすべて確定させた状態にする。
                // マネージオブジェクトの操作は影響範囲が甚大でロールバックもできないので必須。
                ProfileDb.Current.Save();

                // データベース作成ダイアログを表示して、任意のグループを決定する準備をします。
                // データベース変更確定作業を実施してから作業に取り掛かります。
                using ConditionDialog_Loc SelectConditionModal = new ConditionDialog_Loc();
                // The area conditions dialog must return OK before a list is chosen.
                if (SelectConditionModal.ShowDialog() == DialogResult.OK)
                {
                    // コンテキストメニュー起動なので、コンテキストメニューを呼び出したコントロール側を調べて、
                    // プレフィックスの名称を取得して選局リストダイアログを示して作業を継続します。
                    string prefixName = this.getSelectedFavoritesListName();
                    using SelectFavoritesForm SelectFavoriteDialog = new SelectFavoritesForm(prefixName, true);

                    // The list chooser is opened with the same prefix hint as the other favorites
                    // commands, plus a true argument.
                    if (SelectFavoriteDialog.ShowDialog() == DialogResult.OK)
                    {
                        // 管理オブジェクトを変更した場合は、データベースの変更確定を実施して、メインページの表示を復帰させておきます。
                        Database.FavoriteDatabase.Save();

                        // プレフィックスの名称をお気に入りリストモデルの形に整形してモデルインスタンスを返します。
                        FavoriteRoot favoriteList = Database.FavoriteDatabase.GetFavoriteLits(SelectFavoriteDialog.Selected);
                        // The tree branch for the chosen list is refreshed once before the range
                        // dialog opens and again after it returns OK.
                        this.GuiTreeView.RefreshFavoriteList(favoriteList.DispName);

                        // お気に入りリストダイアログを表示して、任意の条件・グループに条件に合致する
                        // お気に入りを登録します。
                        using AddChannelsOnRangForm AddChannelsOnRangeDialog = new AddChannelsOnRangForm(favoriteList);
                        // Entries are added only on OK; then the favorites data is saved and the
                        // branch refreshed again.
                        if (AddChannelsOnRangeDialog.ShowDialog() == DialogResult.OK)
                        {
                            // 管理オブジェクトを変更した場合は、データベースの変更確定を実施して、メインページの表示を復帰させておきます。
                            Database.FavoriteDatabase.Save();
                            this.GuiTreeView.RefreshFavoriteList(favoriteList.DispName);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureOperation, Ex.Message);
            }
            finally
            {
                // 保存に失敗しても復帰できるように、データベースの再読み込みを実施する。
                ProfileDb.Current.Clear();
                // Clear followed by Load rereads the profile from disk on every exit path, so
                // anything changed in memory but not saved is dropped here.
                ProfileDb.Current.Load();
            }
        }

        /// <summary>
        /// ディスカバリーのログファイルを表示するイベントです。
        /// </summary>
        private void discoveryLogViewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Both log viewers are shown modally and disposed right after they close.
            DiscoveryLogViewer LogViewer = new DiscoveryLogViewer();
            LogViewer.ShowDialog();
            LogViewer.Dispose();
        }

        /// <summary>
        /// アクティビティのログファイルを表示するイベントです。
        /// </summary>
        private void activeLogViewerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ActivityLogViewer LogViewer = new ActivityLogViewer();
            LogViewer.ShowDialog();
            LogViewer.Dispose();
        }

        /// <summary>
        /// TGID 形式の管理領Motorola / P25 / DMR の表示値を HEX　と Decimal の間で切り替える処理です。
        /// </summary>
        private void motorolaTGIDFormatToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // The check marks are set from Database each time the submenu opens, so they match the
            // current setting even if it was changed elsewhere.
            if (Database.MotTgidFormat == MotTgidFormat.Decimal)
            {
                this.decimalToolStripMenuItem.Checked = true;
                this.hexDecimalToolStripMenuItem.Checked = false;
            }
            else
            {
                this.decimalToolStripMenuItem.Checked = false;
                this.hexDecimalToolStripMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// TGIDの表示を Motorola / P25 / DMRのフォーマットにする処理です。
        /// </summary>
        private void decimalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Changing the format only redraws the list; the tree text is not rebuilt here.
            Database.MotTgidFormat = MotTgidFormat.Decimal;
            this.decimalToolStripMenuItem.Checked = true;
            this.hexDecimalToolStripMenuItem.Checked = false;
            // GuiListView is null until a tree node has been selected; otherwise the list is
            // redrawn in the new format.
            this.GuiListView?.Refresh();
        }

        /// <summary>
        /// TGIDの表示を Motorola / P25 / DMRのフォーマットにする処理です。
        /// </summary>
        private void hexDecimalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The hexadecimal choice mirrors the decimal handler, with the check marks swapped.
            Database.MotTgidFormat = MotTgidFormat.Hex;
            this.decimalToolStripMenuItem.Checked = false;
            this.hexDecimalToolStripMenuItem.Checked = true;
            this.GuiListView?.Refresh();
        }

        /// <summary>
        /// EDACS TGID 形式の表示値を AFSと Decimal の間で切り替える処理です。
        /// </summary>
        private void eDACSTGIDFormatToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // As with the Motorola submenu, the marks come from the current setting when the menu
            // opens.
            if (Database.EdcTgidFormat == EdcTgidFormat.Afs)
            {
                this.afsFormatToolStripMenuItem.Checked = true;
                this.decimalFormatToolStripMenuItem.Checked = false;
            }
            else
            {
                this.afsFormatToolStripMenuItem.Checked = false;
                this.decimalFormatToolStripMenuItem.Checked = true;
            }
        }

        /// <summary>
        /// EDACS FGID の表示を AFS フォーマットにする処理です。
        /// </summary>
        private void afsFormatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The marks are derived from the value read back, so they stay opposite to each other
            // and match the stored setting.
            Database.EdcTgidFormat = EdcTgidFormat.Afs;
            this.afsFormatToolStripMenuItem.Checked = Database.EdcTgidFormat == EdcTgidFormat.Afs;
            this.decimalFormatToolStripMenuItem.Checked = !this.afsFormatToolStripMenuItem.Checked;
            this.GuiListView?.Refresh();
        }

        /// <summary>
        /// EDACS FGID の表示を Decimal フォーマットにする処理です。
        /// </summary>
        private void decimalFormatToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The decimal choice uses the same read-back rule as the AFS handler, so the marks
            // cannot both be on.
            Database.EdcTgidFormat = EdcTgidFormat.Dec;
            this.afsFormatToolStripMenuItem.Checked = Database.EdcTgidFormat == EdcTgidFormat.Afs;
            this.decimalFormatToolStripMenuItem.Checked = !this.afsFormatToolStripMenuItem.Checked;
            this.GuiListView?.Refresh();
        }

        /// <summary>
        /// お気に入りリストのモニター動作をコントロールするメニューが開かれるイベントです
        /// </summary>
        private void monitorFavoritesListToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Both marks start cleared, so a list selection of several rows, or none, shows
            // neither On nor Off.
            bool monitorValue = false;
            on_monitorFavoritesListToolStripMenuItem.Checked = false;
            off_monitorFavoritesListToolStripMenuItem.Checked = false;

            // リストビューかツリービューからオブジェクトを取得して、現在のモニター状態をメニューに反映させます。
            if (this.MainListView.Focused == true)
            {
                // Only a single selected row shows a state, since rows may differ. The tag is cast
                // to pf_FaveList, which this menu's enabling flag limits it to.
                if (this.MainListView.SelectedItems.Count == 1)
                {
                    pf_FaveList favoriteList = this.MainListView.SelectedItems[0].Tag as pf_FaveList;
                    monitorValue = favoriteList.Monitor;
                    on_monitorFavoritesListToolStripMenuItem.Checked = monitorValue;
                    off_monitorFavoritesListToolStripMenuItem.Checked = !monitorValue;
                }
            }
            else if (this.MainTreeView.Focused == true)
            {
                GuiTreeNode selected = this.MainTreeView.SelectedNode as GuiTreeNode;
                // In the tree the selected node is expected to be a favorites list root.
                FavoriteRoot favoriteList = selected.Tag as FavoriteRoot;
                monitorValue = favoriteList.Monitor;
                on_monitorFavoritesListToolStripMenuItem.Checked = monitorValue;
                off_monitorFavoritesListToolStripMenuItem.Checked = !monitorValue;
            }
        }

        /// <summary>
        /// モニターのオン・オフ反映を選択されたお気に入りリストに反映させる処理です。
        /// </summary>
        private void onoff_monitorFavoritesList_Click(object sender, EventArgs e)
        {
            // The clicked item's text decides the value, so the On and Off items share one
            // handler; any text other than "On" means off.
            ToolStripDropDownItem toolMenu = sender as ToolStripDropDownItem;
            // Turning monitoring on also turns download on, as long as the download limit allows
            // it.
            bool monitorValue = (toolMenu.Text == "On") ? true : false;
            bool maxOvered = false;

            // リストビューかツリービューからオブジェクトを取得して、適切なオブジェクトに変更したい状態を反映させます。
            // ダウンロードお気に入りリストが必要になる都合から、お気に入りリストの上限である 256リストに達する場合は、
            // ダウンロード対象に追加して、エラーメッセージを表示して操作を解除する。
            if (this.MainListView.Focused == true)
            {
                foreach (ListViewItem item in this.MainListView.SelectedItems)
                {
                    pf_FaveList favoriteList = item.Tag as pf_FaveList;
                    favoriteList.Monitor = monitorValue;
                    if (monitorValue == true)
                    {
                        // The limit applies only when a list would newly become a download. For
                        // example, with 256 lists already downloading, a list that is not yet
                        // downloading sets maxOvered, while one already downloading passes.
                        if ((favoriteList.Download == false) && (Database.FavoriteDatabase.FaveDbConfig.HowManyIsDL_On() >= 256))
                        {
                            maxOvered = true;
                        }
                        else
                        {
                            favoriteList.Download = true;
                        }
                    }
                }
                // The rows are redrawn once after all selected lists have been changed.
                this.GuiListView.Refresh();
            }
            else if (this.MainTreeView.Focused == true)
            {
                GuiTreeNode selected = this.MainTreeView.SelectedNode as GuiTreeNode;
                // The tree path changes only the selected list and does not redraw anything here.
                FavoriteRoot favoriteList = selected.Tag as FavoriteRoot;
                favoriteList.Monitor = monitorValue;
                if (monitorValue == true)
                {
                    // The same 256-list rule as in the list branch, applied to the single selected
                    // list.
                    if ((favoriteList.Download == false) && (Database.FavoriteDatabase.FaveDbConfig.HowManyIsDL_On() >= 256))
                    {
                        maxOvered = true;
                    }
                    else
                    {
                        favoriteList.Download = true;
                    }
                }
            }

            if (maxOvered == true) SentinelMessage.Show(SntlMsgId.OverFaveListDownload);
        }

        /// <summary>
        /// ダウンロードお気に入りリストを取得・設定するメニューが開かれるイベントです
        /// </summary>
        private void downloadFavoritesToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
        {
            // Both marks start cleared, as in the monitor submenu, so several selected rows show
            // neither state.
            bool downloadValue = false;
            onToolStripMenuItem2.Checked = false;
            offToolStripMenuItem2.Checked = false;

            // リストビューかツリービューからオブジェクトを取得して、適切なオブジェクトに変更したい状態を反映させます。
            if (this.MainListView.Focused == true)
            {
                // One selected row is required to show its download state.
                if (this.MainListView.SelectedItems.Count == 1)
                {
                    pf_FaveList favoriteList = this.MainListView.SelectedItems[0].Tag as pf_FaveList;
                    downloadValue = favoriteList.Download;
                    onToolStripMenuItem2.Checked = downloadValue;
                    offToolStripMenuItem2.Checked = !downloadValue;
                }
            }
            else if (this.MainTreeView.Focused == true)
            {
                GuiTreeNode selected = this.MainTreeView.SelectedNode as GuiTreeNode;
                FavoriteRoot favoriteList = selected.Tag as FavoriteRoot;
                downloadValue = favoriteList.Download;
                onToolStripMenuItem2.Checked = downloadValue;
                offToolStripMenuItem2.Checked = !downloadValue;
            }
        }

        /// <summary>
        /// ダウンロードお気に入りリストをオン・オフするイベントです。
        /// </summary>
        private void onoffFavorites_ToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            // One warning is shown at the end, however many rows hit the limit.
            bool maxOvered = false;
            ToolStripDropDownItem toolMenu = sender as ToolStripDropDownItem;
            // The item text decides the value, as in the monitor handler.
            bool downloadValue = (toolMenu.Text == "On") ? true : false;

            // リストビューかツリービューからオブジェクトを取得して、適切なオブジェクトに変更したい状態を反映させます。
            if (this.MainListView.Focused == true)
            {
                foreach (ListViewItem item in this.MainListView.SelectedItems)
                {
                    pf_FaveList favoriteList = item.Tag as pf_FaveList;

                    // Download is turned on one list at a time against a live count. For example,
                    // with 255 lists on and three more selected, the first is turned on, and if
                    // the count then reads 256 the second stops the loop.
                    if ((downloadValue == true) && (favoriteList.Download == false) && (Database.FavoriteDatabase.FaveDbConfig.HowManyIsDL_On() >= 256))
                    {
                        maxOvered = true;
                        // The break leaves every later selected row unchanged, so the selection is
                        // only partly applied when the limit is reached.
                        break;
                    }
                    else
                    {
                        favoriteList.Download = downloadValue;
                        // Turning download off also turns monitoring off, so a list is never
                        // monitored without being downloaded.
                        if (downloadValue == false) favoriteList.Monitor = false;
                    }
                }
                this.GuiListView.Refresh();
            }
            else if (this.MainTreeView.Focused == true)
            {
                GuiTreeNode selected = this.MainTreeView.SelectedNode as GuiTreeNode;
                FavoriteRoot favoriteList = selected.Tag as FavoriteRoot;

                // The tree branch uses the same limit test for the single selected list.
                if ((downloadValue == true) && (favoriteList.Download == false) && (Database.FavoriteDatabase.FaveDbConfig.HowManyIsDL_On() >= 256))
                {
                    maxOvered = true;
                }
                else
                {
                    favoriteList.Download = downloadValue;
                }
                // Here Monitor is cleared whenever the choice is off, outside the limit test,
                // since turning download off never hits the limit.
                if (downloadValue == false) favoriteList.Monitor = false;
            }
            // The warning comes after every change, so the lists that passed the limit keep their
            // new state.
            if (maxOvered == true) SentinelMessage.Show(SntlMsgId.OverFaveListDownload);
        }

        /// <summary>
        /// リストビューのコラム タイトルがクリックされたときに発生します。
        /// </summary>
        private void MainListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // クリック操作が発生したのでソート条件を更新。
            listViewItemSorter.Column = e.Column;
            // Assigning the comparer makes the ListView sort its rows by the clicked column at
            // once.
            this.MainListView.ListViewItemSorter = this.listViewItemSorter;
            // Clearing the sorter right after leaves the rows in sorted order, but rows added
            // later are not placed by column.
            this.MainListView.ListViewItemSorter = null;
        }
    }
}
