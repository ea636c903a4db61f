using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Binds one ComboBox to a ListItem. The drop-down offers only the item's choices; copying
    /// back goes through the item's FromGui, which marks the owner modified when the value changes.
    /// </summary>
    class UiCombobox
    {
        protected ComboBox control;
        protected ListItem item;

        public UiCombobox(ComboBox control, ListItem item)
        {
            this.control = control;
            this.item = item;

            // control settings
            this.control.Tag = item;
        }

        /// <summary>
        /// Fills the drop-down with the item's display choices, replacing any earlier ones.
        /// </summary>
        protected void AppendItemList(object sender, EventArgs e)
        {
            ComboBox combo = sender as ComboBox;
            combo.BeginUpdate();
            combo.Items.Clear();
            List<string> choices = item.GetGuiChoices();
            if (choices != null)
            {
                foreach (string choice in choices)
                {
                    combo.Items.Add(choice);
                }
            }
            combo.EndUpdate();
        }

        public void SetToControl()
        {
            string sz = item.ToString();
            int index = control.Items.IndexOf(sz);
            if (index >= 0)
            {
                control.SelectedIndex = index;
            }
            else
            {
                control.Text = sz;
            }
        }

        public void GetFormControl()
        {
            string sz = control.Text;
            if (item.ToString() != sz)
            {
                item.FromGui(sz);
            }
        }
    }
}
