/*
 * Builds and maintains a TreeView that mirrors favorites data. It makes one root node for a
 * FavoriteRoot, one child under it for each system in flSystemList, and offers helpers that add
 * group and site nodes under a system. Every node is a GuiTreeNode whose Tag holds its data node.
 * FindTreeNode walks the tree from the first root, comparing Tag by reference. Refresh,
 * AppendNode, RemoveNode and RenameNode use that search to keep the tree in step with changes to
 * the data.
 */
using System.Data.Odbc;
using System.Windows.Forms;
using System.Collections.Generic;


namespace HomePatrol_Sentinel
{
    public class fleTreeView
    {
        public TreeView control;
        FavoriteRoot FavoritesRoot;

        public fleTreeView(TreeView ctrl, FavoriteRoot FavoritesRoot)
        {
            this.FavoritesRoot = FavoritesRoot;

            control = ctrl;
            control.Nodes.Clear();
            // With this off, the selected node stays highlighted when the tree loses focus.
            control.HideSelection = false;

            Initialize();
        }

        public void Clear()
        {
            control.Nodes.Clear();
        }

        public void Focus()
        {
            control.Focus();
            // This needs a root node to exist; after Clear, Nodes[0] throws
            // ArgumentOutOfRangeException.
            control.SelectedNode = control.Nodes[0];
        }

        void Initialize()
        {
            List<GuiTreeNode> guiTreeCollection = new List<GuiTreeNode>();

            GuiTreeNode TreeNodeRoot = new GuiTreeNode(FavoritesRoot, true);

            GuiTreeNode TreeNodeFa        = TreeNodeRoot;

            control.Nodes.Add(TreeNodeRoot);

            // This also stores FavoritesRoot in the root node's Tag, which is how FindTreeNode can
            // match the root.
            AddRootFavoriteListNode(TreeNodeFa, FavoritesRoot);

            TreeNodeRoot.Expand();
        }

        
        public void AddRootFavoriteListNode(GuiTreeNode Node, FavoriteRoot FavoritesRoot)
        {
            // When FavoritesRoot is null, the root node gets no children and no Tag is set here.
            if (FavoritesRoot != null)
            {
                Node.Tag = FavoritesRoot;
                foreach (hpdbSystem system in FavoritesRoot.flSystemList)
                {
                    GuiTreeNode child = new GuiTreeNode(system, true);
                    child.AppendSystemReadRequest();
                    Node.Nodes.Add(child);
                }
            }
        }



        /// <summary>
        /// The public overload checks the runtime type and casts, so the matching private overload
        /// is chosen. A system that is neither conventional nor trunk adds no nodes.
        /// </summary>
        public void AppendScanDepartment(GuiTreeNode NodeScanSystem, hpdbSystem hpdbSystem)
        {
            if (hpdbSystem is hpdbConventional)
            {
                AppendScanDepartment(NodeScanSystem, (hpdbConventional)hpdbSystem);
            }
            else if(hpdbSystem is hpdbTrunk)
            {
                AppendScanDepartment(NodeScanSystem, (hpdbTrunk)hpdbSystem);
            }
        }
        void AppendScanDepartment(GuiTreeNode NodeScanSystem, hpdbConventional hpdbSystem)
        {
            foreach (hpdbCGroup Department in hpdbSystem.CGroupList)
            {
                NodeScanSystem.Nodes.Add(new GuiTreeNode(Department, true));
            }
        }

        /// <summary>
        /// Group nodes are added before site nodes, so in the child order all groups come before
        /// all sites.
        /// </summary>
        void AppendScanDepartment(GuiTreeNode NodeScanSystem, hpdbTrunk hpdbSystem)
        {
            foreach (hpdbTGroup group in hpdbSystem.TGroupList)
            {
                NodeScanSystem.Nodes.Add(new GuiTreeNode(group, true));
            }

            foreach (hpdbSite site in hpdbSystem.SiteList)
            {
                NodeScanSystem.Nodes.Add(new GuiTreeNode(site, true));
            }
        }

        public void Refresh(SntlDB_Node node)
        {
            GuiTreeNode tn = FindTreeNode(node);
            if (tn != null) tn.Refresh();
        }

        internal void AppendNode(SntlDB_Node node)
        {
            // Channel-level nodes never get a tree node. Any other node's parent must already be
            // in the tree, because a null result from FindTreeNode makes tn.Nodes throw.
            if (node.Sdbn_Level != SDBN_LEVEL.Channel)
            {
                GuiTreeNode tn = FindTreeNode(node.Parent);
                tn.Nodes.Add(new GuiTreeNode(node, true));
                tn.Expand();
            }
        }

        internal void RemoveNode(SntlDB_Node node)
        {
            GuiTreeNode tn = FindTreeNode(node);
            if (tn != null) tn.Remove();
        }

        internal void RenameNode(SntlDB_Node node)
        {
            GuiTreeNode tn = FindTreeNode(node);
            if (tn != null)
            {
                string newText = node.NameTag.ToString();
                // The Text is assigned only when it differs, so an unchanged name does not touch
                // the node.
                if (tn.Text != newText) tn.Text = newText; 
            }
        }



        /// <summary>
        /// Only the first top-level node and its subtree are searched, and an empty tree throws
        /// here.
        /// </summary>
        private GuiTreeNode FindTreeNode(SntlDB_Node dbNode)
        {
            GuiTreeNode guiRootNode = this.control.Nodes[0] as GuiTreeNode;
            return FindTreeNodeCore(dbNode, guiRootNode);
        }

        /// <summary>
        /// This is a pre-order, depth-first search that returns the first node whose Tag is the
        /// same object as dbNode. It returns null when no node matches.
        /// </summary>
        private GuiTreeNode FindTreeNodeCore(SntlDB_Node dbNode, GuiTreeNode guiTreeNode)
        {
            if (guiTreeNode.Tag == dbNode)
            {
                return guiTreeNode;
            }
            if (guiTreeNode.Nodes != null)
            {
                foreach (GuiTreeNode node in guiTreeNode.Nodes)
                {
                    GuiTreeNode result = FindTreeNodeCore(dbNode, node);
                    if (result != null)
                        return result;
                }
            }
            return null;
        }
    }
}
