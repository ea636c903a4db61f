/*
 * Mirrors an array of CheckBoxItem values into a CheckedListBox and copies the user's check states
 * back. SetToControl adds one row per item in array order, so row index and array index match.
 * GetFormControl runs on every selection change and relies on that match.
 */
using System;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    class GuiCheckedListBox
    {
        CheckedListBox      control;
        CheckBoxItem[]      items;

        public GuiCheckedListBox(CheckedListBox control, CheckBoxItem[] items)
        {
            this.control = control;
            this.items = items;

            // A click with CheckOnClick set both changes the selection and toggles the box, so
            // reading back on selection change picks up each toggle.
            this.control.SelectedValueChanged += Event_SelectedValueChanged;
            this.control.Leave += Event_Leave;
        }

        public void SetToControl()
        {
            control.BeginUpdate();
            control.CheckOnClick = true;
            control.Items.Clear();
            foreach (var item in items)
            {
                control.Items.Add(item.Title, item.Value);
            }
            control.EndUpdate();
        }

        void Event_SelectedValueChanged(object sender, EventArgs e)
        {
            GetFormControl();
        }

        public void GetFormControl()
        {
            for (int index = 0; index<control.Items.Count; index++)
            {
                var value = control.GetItemChecked(index);
                // Only a real difference marks the owner modified, so re-reading unchanged rows
                // has no side effect.
                if (items[index].Value != value)
                {
                    items[index].Value = value;
                    items[index].owner.Modified = true;
                }
            }
        }

        void Event_Leave(object sender, EventArgs e)
        {
            // Setting the index to -1 leaves no row selected once focus moves away.
            control.SelectedIndex = -1;
        }
    }
}
