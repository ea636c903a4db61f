using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Tree of the main window: the full database by state, county and system, and the favorites
    /// lists with their systems. Children are read only when a node is first expanded or selected;
    /// until then the node holds one placeholder child carrying a read request.
    /// </summary>
    public class GuiTreeView
    {
        private TreeView control;

        public GuiTreeView(TreeView control)
        {
            this.control = control;
            // Keeps the selected node highlighted when the tree loses focus.
            control.HideSelection = false;
            // A state is read here, before MainForm looks at the node's children; MainForm leaves
            // the state request to this class.
            control.BeforeExpand += new TreeViewCancelEventHandler(this.EventBeforeExpand);
            control.BeforeSelect += new TreeViewCancelEventHandler(this.EventBeforeSelect);
        }

        public void Focus()
        {
            control.Focus();
        }

        /// <summary>
        /// Rebuilds the whole tree: the full database node with one node per state, then the
        /// favorites lists node with one node per list.
        /// </summary>
        public void AddFavoriteList()
        {
            control.BeginUpdate();
            control.Nodes.Clear();

            GuiTreeNode DatabaseNode = new GuiTreeNode(new DummyNode(null, "Database", "Full Database"), true);
            foreach (StateDb State in Database.MasterDatabase.StateList)
            {
                GuiTreeNode StateNode = new GuiTreeNode(State, true);
                StateNode.Nodes.Add(GuiTreeNode.CreateReadRequest(GuiTreeNode.HpdbStateReadRequest));
                DatabaseNode.Nodes.Add(StateNode);
            }
            control.Nodes.Add(DatabaseNode);

            GuiTreeNode FavoritesNode = new GuiTreeNode(Database.FavoriteDatabase.FaveDbConfig, true);
            control.Nodes.Add(FavoritesNode);
            RefreshFavoriteList();
            FavoritesNode.Expand();

            control.EndUpdate();
        }

        /// <summary>
        /// Shows a loaded favorites list under its node: the node's Tag becomes the list and each
        /// system gets a node whose departments are read on expand.
        /// </summary>
        public void AddRootFavoriteListNode(GuiTreeNode Node, FavoriteRoot Favorite)
        {
            if (Favorite != null)
            {
                Node.Tag = Favorite;
                foreach (hpdbSystem System in Favorite.flSystemList)
                {
                    Node.Nodes.Add(CreateSystemNode(System));
                }
            }
        }

        /// <summary>
        /// Adds the systems of the state whose area includes the county.
        /// </summary>
        public void AddScope(GuiTreeNode Node, StateDb State, CountyDb County)
        {
            foreach (hpdbSystem System in State.hpdbSystemList)
            {
                foreach (hpdbAreaCounty Area in System.AreaCountyList)
                {
                    if (Area.AreaId.IdType == County.MyId.IdType && Area.AreaId.Value == County.MyId.Value)
                    {
                        Node.Nodes.Add(CreateSystemNode(System));
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Adds a system's departments: the groups of a conventional system; the talk groups, the
        /// sites and, when it has any, the unit IDs of a trunk system.
        /// </summary>
        public void AppendScanDepartment(GuiTreeNode Node, hpdbSystem System)
        {
            if (System is hpdbConventional)
            {
                foreach (hpdbCGroup Department in ((hpdbConventional)System).CGroupList)
                {
                    Node.Nodes.Add(new GuiTreeNode(Department, true));
                }
            }
            else if (System is hpdbTrunk)
            {
                hpdbTrunk Trunk = (hpdbTrunk)System;
                foreach (hpdbTGroup Group in Trunk.TGroupList)
                {
                    Node.Nodes.Add(new GuiTreeNode(Group, true));
                }
                foreach (hpdbSite Site in Trunk.SiteList)
                {
                    Node.Nodes.Add(new GuiTreeNode(Site, true));
                }
                if (Trunk.UGroup != null && Trunk.UGroup.UnitIdList.Count > 0)
                {
                    Node.Nodes.Add(new GuiTreeNode(Trunk.UGroup, true));
                }
            }
        }

        /// <summary>
        /// Finds the child of Node that shows Target: first by the node itself, then by name, since
        /// a favorites list node changes its Tag from the catalogue entry to the loaded list.
        /// </summary>
        public GuiTreeNode GetMatchNode(GuiTreeNode Node, SntlDB_Node Target)
        {
            if (Node == null || Target == null) return null;

            foreach (TreeNode child in Node.Nodes)
            {
                if (child.Tag == Target) return child as GuiTreeNode;
            }
            string Name = Target.ToString();
            foreach (TreeNode child in Node.Nodes)
            {
                if (child.Tag is SntlDB_Node && child.Text == Name) return child as GuiTreeNode;
            }
            return null;
        }

        /// <summary>
        /// Brings the favorites lists node in line with the catalogue: nodes of removed lists go,
        /// new lists get a node at their place. Existing nodes keep their children.
        /// </summary>
        public void RefreshFavoriteList()
        {
            GuiTreeNode FavoritesNode = GetFavoritesNode();
            if (FavoritesNode == null) return;

            List<pf_FaveList> Lists = Database.FavoriteDatabase.FaveDbConfig.FaveListArrary.List;
            List<string> Names = new List<string>();
            foreach (pf_FaveList List in Lists)
            {
                Names.Add(List.ToString());
            }

            for (int i = FavoritesNode.Nodes.Count - 1; i >= 0; i--)
            {
                if (!Names.Contains(FavoritesNode.Nodes[i].Text)) FavoritesNode.Nodes[i].Remove();
            }

            for (int i = 0; i < Lists.Count; i++)
            {
                if (FindChildByText(FavoritesNode, Names[i]) == null)
                {
                    GuiTreeNode ListNode = new GuiTreeNode(Lists[i], true);
                    ListNode.Nodes.Add(GuiTreeNode.CreateReadRequest(GuiTreeNode.FavoritesListReadRequest));
                    FavoritesNode.Nodes.Insert(Math.Min(i, FavoritesNode.Nodes.Count), ListNode);
                }
            }
        }

        /// <summary>
        /// Also shows the named list's current systems and departments, if the list was read.
        /// </summary>
        public void RefreshFavoriteList(string Name)
        {
            RefreshFavoriteList(Name, null);
        }

        /// <summary>
        /// Also shows the named list's current systems, and reads again the departments of the
        /// system named InstanceName (of every system when InstanceName is null).
        /// </summary>
        public void RefreshFavoriteList(string Name, string InstanceName)
        {
            RefreshFavoriteList();

            GuiTreeNode ListNode = FindChildByText(GetFavoritesNode(), Name);
            // A list not read yet is read in full when it is first expanded.
            if (ListNode == null || !(ListNode.Tag is FavoriteRoot)) return;

            FavoriteRoot Favorite = Database.FavoriteDatabase.GetFavoriteLits(Name);
            if (Favorite == null) return;
            ListNode.Tag = Favorite;

            for (int i = ListNode.Nodes.Count - 1; i >= 0; i--)
            {
                hpdbSystem System = ListNode.Nodes[i].Tag as hpdbSystem;
                if (System == null || !Favorite.flSystemList.Contains(System)) ListNode.Nodes[i].Remove();
            }

            for (int i = 0; i < Favorite.flSystemList.Count; i++)
            {
                hpdbSystem System = Favorite.flSystemList[i];
                GuiTreeNode SystemNode = null;
                foreach (TreeNode child in ListNode.Nodes)
                {
                    if (child.Tag == System) SystemNode = child as GuiTreeNode;
                }

                if (SystemNode == null)
                {
                    ListNode.Nodes.Insert(Math.Min(i, ListNode.Nodes.Count), CreateSystemNode(System));
                }
                else if (InstanceName == null || System.ToString() == InstanceName)
                {
                    // A system still holding its placeholder reads its departments on expand.
                    if (!SystemNode.HasReadRequest(GuiTreeNode.SystemReadRequest))
                    {
                        SystemNode.Nodes.Clear();
                        AppendScanDepartment(SystemNode, System);
                    }
                    SystemNode.RefreshWithSubnodes();
                }
            }
            ListNode.Refresh();
        }

        public void RemovedFavoritesLisEntryNode(string Name)
        {
            GuiTreeNode ListNode = FindChildByText(GetFavoritesNode(), Name);
            if (ListNode != null) ListNode.Remove();
        }

        public void RemovedFavoritesLisEntryNode(List<string> Names)
        {
            foreach (string Name in Names)
            {
                RemovedFavoritesLisEntryNode(Name);
            }
        }

        private GuiTreeNode CreateSystemNode(hpdbSystem System)
        {
            GuiTreeNode SystemNode = new GuiTreeNode(System, true);
            SystemNode.AppendSystemReadRequest();
            return SystemNode;
        }

        private GuiTreeNode GetFavoritesNode()
        {
            foreach (TreeNode node in control.Nodes)
            {
                if (node.Tag is FaveConfig) return node as GuiTreeNode;
            }
            return null;
        }

        private GuiTreeNode FindChildByText(GuiTreeNode Node, string Text)
        {
            if (Node == null) return null;
            foreach (TreeNode child in Node.Nodes)
            {
                if (child.Text == Text) return child as GuiTreeNode;
            }
            return null;
        }

        private void EventBeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            ReadStateRequest(e.Node as GuiTreeNode);
        }

        private void EventBeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            ReadStateRequest(e.Node as GuiTreeNode);
        }

        /// <summary>
        /// Reads a state's systems from the full database and replaces the placeholder with the
        /// state's counties, followed by the systems that cover the whole state.
        /// </summary>
        private void ReadStateRequest(GuiTreeNode Node)
        {
            if (Node == null || !Node.HasReadRequest(GuiTreeNode.HpdbStateReadRequest)) return;

            Cursor MouseCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                StateDb State = Node.Tag as StateDb;
                Database.MasterDatabase.Load(State);

                control.BeginUpdate();
                Node.Nodes.Clear();
                foreach (CountyDb County in State.CountyList)
                {
                    GuiTreeNode CountyNode = new GuiTreeNode(County, true);
                    CountyNode.Nodes.Add(GuiTreeNode.CreateReadRequest(GuiTreeNode.ScopeReadRequest));
                    Node.Nodes.Add(CountyNode);
                }
                foreach (hpdbSystem System in State.hpdbSystemList)
                {
                    // A system listed for no area at all is not limited to a county either.
                    bool bStateWide = (System.AreaStateList.Count == 0 && System.AreaCountyList.Count == 0);
                    foreach (hpdbAreaState Area in System.AreaStateList)
                    {
                        if (Area.AreaId.IdType == State.MyId.IdType && Area.AreaId.Value == State.MyId.Value)
                        {
                            bStateWide = true;
                        }
                    }
                    if (bStateWide) Node.Nodes.Add(CreateSystemNode(System));
                }
                control.EndUpdate();
            }
            catch (Exception Ex)
            {
                SentinelMessage.Show(SntlMsgId.FailureLoadHpdb, Ex.Message);
            }
            finally
            {
                Cursor.Current = MouseCursor;
            }
        }
    }
}
