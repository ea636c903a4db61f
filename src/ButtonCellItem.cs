using System;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Base of the fields edited through a button that opens a dialog box (alert tone and alert
    /// light options). The grid and the option pages call dialogbox with the current text and take
    /// the text it returns; null means nothing was chosen.
    /// </summary>
    public abstract class ButtonCellItem : ItemClass
    {
        public ButtonCellItem(SntlDB_Node owner)
            : base(owner)
        {
            ItemType = ItemType.Button;
        }

        /// <summary>
        /// Opens the field's dialog box. A field without a dialog of its own chooses nothing.
        /// </summary>
        public virtual string dialogbox(string sz)
        {
            return null;
        }
    }
}
