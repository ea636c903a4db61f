using System;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Tree node that carries its database node in Tag and shows the node's name. A node whose
    /// children are not read yet holds one placeholder child whose Tag is a request message
    /// string; MainForm and GuiTreeView replace it with the real children on expand or select.
    /// </summary>
    public class GuiTreeNode : TreeNode
    {
        public const string HpdbStateReadRequest = "Calvelin Dummy Message -HPDB State Read Request-";
        public const string FavoritesListReadRequest = "Calvelin Dummy Message -Favorites List Read Request-";
        public const string ScopeReadRequest = "Calvelin Dummy Message -Scope Read Request-";
        public const string SystemReadRequest = "Calvelin Dummy Message -System Read Request-";

        /// <summary>
        /// When true, an avoided node is drawn in gray.
        /// </summary>
        private bool bAvoidMark;

        public GuiTreeNode(SntlDB_Node node)
            : this(node, false)
        {
        }

        public GuiTreeNode(SntlDB_Node node, bool bAvoidMark)
        {
            this.Tag = node;
            this.bAvoidMark = bAvoidMark;
            Refresh();
        }

        /// <summary>
        /// Placeholder child; its Tag is the request message.
        /// </summary>
        private GuiTreeNode(string RequestMessage)
        {
            this.Tag = RequestMessage;
            this.Text = "";
        }

        internal static GuiTreeNode CreateReadRequest(string RequestMessage)
        {
            return new GuiTreeNode(RequestMessage);
        }

        /// <summary>
        /// True while the node holds only its placeholder child.
        /// </summary>
        internal bool HasReadRequest(string RequestMessage)
        {
            return Nodes.Count == 1 && (Nodes[0].Tag as string) == RequestMessage;
        }

        /// <summary>
        /// Adds the placeholder that makes the system's departments load when it is expanded.
        /// </summary>
        public void AppendSystemReadRequest()
        {
            Nodes.Add(CreateReadRequest(SystemReadRequest));
        }

        /// <summary>
        /// Takes the text and the avoid mark from the database node again.
        /// </summary>
        public void Refresh()
        {
            SntlDB_Node node = Tag as SntlDB_Node;
            if (node == null) return;

            string sz = node.ToString();
            // Text is only set when it differs, which avoids needless repaints.
            if (Text != sz) Text = sz;

            if (bAvoidMark)
            {
                Color color = node.IsAvoid() ? Color.Gray : Color.Empty;
                if (ForeColor != color) ForeColor = color;
            }
        }

        /// <summary>
        /// Refreshes this node and every node below it.
        /// </summary>
        public void RefreshWithSubnodes()
        {
            Refresh();
            foreach (TreeNode child in Nodes)
            {
                GuiTreeNode node = child as GuiTreeNode;
                if (node != null) node.RefreshWithSubnodes();
            }
        }
    }
}
