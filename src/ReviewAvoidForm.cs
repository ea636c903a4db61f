/*
 * Shows a tree of the given nodes so the user can clear avoid flags, and reports through
 * IsModified whether a clear action ran. On load, each root is given extra child nodes for the
 * LGroup of each flTrunk with a non-empty TgidList. The root is then passed to
 * GuiAvoidTreeView.Setup, and the extra children are removed again, so the caller's NodeList ends
 * as it came in. Clearing works on the SntlDB_Node in each tree node's Tag, on one node, a subtree
 * or every root, and each action refreshes the tree.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    public partial class ReviewAvoidForm : Form
    {
        GuiAvoidTreeView GuiTreeView;
        List<GuiTreeNode> NodeList;
        /// <summary>
        /// Never reset once set, so it stays true after any clear, even if nothing visibly changed.
        /// </summary>
        bool bModified;
        
        public ReviewAvoidForm(List<GuiTreeNode> NodeList)
        {
            InitializeComponent();

            this.NodeList = NodeList;
            bModified = false;
        }

        public bool IsModified()
        {
            return bModified;
        }

        private void ReviewAvoidForm_Load(object sender, EventArgs e)
        {
            // The previous cursor is saved so the wait cursor shown while the tree is built is put
            // back afterwards.
            var cursor = System.Windows.Forms.Cursor.Current;
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            GuiTreeView = new GuiAvoidTreeView(Avoid_TreeView);
            foreach (var node in NodeList)
            {
                // The order matters: the LGroup children must exist while Setup reads the node and
                // must be removed right after, because NodeList belongs to the caller.
                AppendLGroup(node);
                GuiTreeView.Setup(node);
                RemoveLGroup(node);
            }

            // Selecting the first root gives the single-node buttons a target at once; an empty
            // tree leaves nothing selected.
            if (Avoid_TreeView.Nodes.Count > 0)
            {
                Avoid_TreeView.SelectedNode = Avoid_TreeView.Nodes[0];
            }
            System.Windows.Forms.Cursor.Current = cursor;
        }

        /// <summary>
        /// Only roots tagged FavoriteRoot are touched. For each child tagged flTrunk whose
        /// LGroup.TgidList has at least one entry, a GuiTreeNode wrapping that LGroup is appended.
        /// Other roots pass through unchanged.
        /// </summary>
        void AppendLGroup(GuiTreeNode obj)
        {
            var wu = obj.Tag as FavoriteRoot;
            if (wu != null)
            {
                foreach (GuiTreeNode fl in obj.Nodes)
                {
                    var fr = fl.Tag as flTrunk;
                    if(fr != null && fr.LGroup.TgidList.Count > 0)
                    {
                        var lgroup = new GuiTreeNode(fr.LGroup);
                        fl.Nodes.Add(lgroup);
                    }
                }
            }
        }

        /// <summary>
        /// Reverses AppendLGroup by removing the hpdbLGroup-tagged children under each flTrunk of a
        /// FavoriteRoot.
        /// </summary>
        void RemoveLGroup(GuiTreeNode obj)
        {
            var wu = obj.Tag as FavoriteRoot;
            if (wu != null)
            {
                foreach (GuiTreeNode fl in obj.Nodes)
                {
                    var fr = fl.Tag as flTrunk;
                    if (fr != null )
                    {
                        foreach (GuiTreeNode node in fl.Nodes)
                        {
                            var lg = node.Tag as hpdbLGroup;
                            if (lg != null)
                            {
                                fl.Nodes.Remove(node);
                            }
                        }
                    }
                }
            }
        }

        private void ClearAvoid_Button_Click(object sender, EventArgs e)
        {
            GuiTreeNode guiNode = Avoid_TreeView.SelectedNode as GuiTreeNode;
            // With nothing selected the click does nothing and the form is not marked modified.
            if (guiNode != null)
            {
                var node = guiNode.Tag as SntlDB_Node;
                node.SetAvoid(false);
                GuiTreeView.Refresh();
                bModified = true;
            }
        }

        private void ClearUnder_AvoidButton_Click(object sender, EventArgs e)
        {
            GuiTreeNode guiNode = Avoid_TreeView.SelectedNode as GuiTreeNode;
            if (guiNode != null)
            {
                ClearAvoids(guiNode);
                GuiTreeView.Refresh();
                bModified = true;
            }
        }

        private void ClearAllAvoid_Button_Click(object sender, EventArgs e)
        {
            foreach(GuiTreeNode node in Avoid_TreeView.Nodes)
            {
                ClearAvoids(node);
                // The flag is set inside the loop, so Clear All on a tree with no roots leaves it
                // false.
                bModified = true;
            }
            GuiTreeView.Refresh();
        }

        void ClearAvoids(GuiTreeNode Node)
        {
            ClearAvoidsCore(Node);
        }

        /// <summary>
        /// Clears the node's own flag first and then recurses depth-first into every child, so the
        /// whole subtree below the node is cleared.
        /// </summary>
        void ClearAvoidsCore(GuiTreeNode Node)
        {
            var topNode = Node.Tag as SntlDB_Node;
            topNode.SetAvoid(false);
            foreach (GuiTreeNode node in Node.Nodes)
            {
                ClearAvoidsCore(node);
            }
        }

        private void Avoid_TreeView_MouseDown(object sender, MouseEventArgs e)
        {
            if(e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // Moves the selection to the node under a right-click so the buttons act on that
                // node; over empty space GetNodeAt returns null, which clears the selection.
                Avoid_TreeView.SelectedNode = Avoid_TreeView.GetNodeAt(e.X, e.Y);
            }
        }
    }
}
