using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// List view of a node's children, one row per child. The main window keeps the current one
    /// through this type, whatever the parent and child types are.
    /// </summary>
    public abstract class GuiListView
    {
        protected ListView control;

        protected GuiListView(ListView control)
        {
            this.control = control;
        }

        /// <summary>
        /// Rebuilds the columns and the rows.
        /// </summary>
        public abstract void SetToControl();

        /// <summary>
        /// Updates the text of the existing rows from their nodes, e.g. after an avoid or a
        /// display format changed.
        /// </summary>
        public abstract void Refresh();

        /// <summary>
        /// Rebuilds the rows but keeps the columns, for use after children were added or removed.
        /// </summary>
        public abstract void Renewal();
    }
}
