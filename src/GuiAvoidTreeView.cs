using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Avoids tree of the Review Avoids dialog. For each branch of the main tree it shows the
    /// avoided nodes and channels, with the nodes that lead to them; avoided entries are drawn in
    /// gray.
    /// </summary>
    public class GuiAvoidTreeView
    {
        private TreeView control;

        public GuiAvoidTreeView(TreeView control)
        {
            this.control = control;
            // Keeps the selected node highlighted when the tree loses focus.
            control.HideSelection = false;
        }

        /// <summary>
        /// Adds the avoids found in the given branch. The branch must be read already; a branch
        /// without any avoid adds nothing.
        /// </summary>
        public void Setup(GuiTreeNode node)
        {
            GuiTreeNode AvoidNode = CreateAvoidNode(node);
            if (AvoidNode != null)
            {
                control.Nodes.Add(AvoidNode);
                AvoidNode.ExpandAll();
            }
        }

        /// <summary>
        /// Shows the current avoid state of every node.
        /// </summary>
        public void Refresh()
        {
            control.BeginUpdate();
            foreach (TreeNode node in control.Nodes)
            {
                GuiTreeNode guiNode = node as GuiTreeNode;
                if (guiNode != null) guiNode.RefreshWithSubnodes();
            }
            control.EndUpdate();
        }

        /// <summary>
        /// Copies a node when it is avoided or has avoids below it, otherwise returns null.
        /// Placeholders of unread children are skipped.
        /// </summary>
        private GuiTreeNode CreateAvoidNode(GuiTreeNode Source)
        {
            if (Source == null) return null;
            SntlDB_Node node = Source.Tag as SntlDB_Node;
            if (node == null) return null;

            GuiTreeNode AvoidNode = new GuiTreeNode(node, true);
            foreach (TreeNode child in Source.Nodes)
            {
                GuiTreeNode childNode = CreateAvoidNode(child as GuiTreeNode);
                if (childNode != null) AvoidNode.Nodes.Add(childNode);
            }

            // Channels are not tree nodes in the main tree, so they are taken from the department.
            if (node is hpdbCGroup) AppendAvoidChannels(AvoidNode, ((hpdbCGroup)node).CFrequencyList);
            else if (node is hpdbTGroup) AppendAvoidChannels(AvoidNode, ((hpdbTGroup)node).TgidList);
            else if (node is hpdbLGroup) AppendAvoidChannels(AvoidNode, ((hpdbLGroup)node).TgidList);
            else if (node is hpdbSite) AppendAvoidChannels(AvoidNode, ((hpdbSite)node).TFrequencyList);

            if (AvoidNode.Nodes.Count == 0 && !node.IsAvoid()) return null;
            return AvoidNode;
        }

        private void AppendAvoidChannels<T>(GuiTreeNode Node, List<T> Channels) where T : SntlDB_Node
        {
            foreach (T channel in Channels)
            {
                if (channel.IsAvoid()) Node.Nodes.Add(new GuiTreeNode(channel, true));
            }
        }
    }
}
