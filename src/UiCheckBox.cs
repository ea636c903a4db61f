/*
 * Binds one CheckBox to a CheckBoxItem. SetToControl copies the title and checked state into the
 * control, and GetFormControl copies the state back, flagging the owner as modified only on a real
 * change.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    class UiCheckBox
    {
        protected CheckBox control;
        protected CheckBoxItem item;

        public UiCheckBox(CheckBox control, CheckBoxItem item)
        {
            this.control = control;
            this.item = item;

            // control settings
            this.control.Tag = item;
            this.control.Validating += EventValidating;
        }

        public void SetToControl()
        {
            control.Text    = item.Title;
            control.Checked = item.Checked;
        }

        public void GetFormControl()
        {
            if (item.Checked != control.Checked)
            {
                item.Checked = control.Checked;
                item.owner.Modified = true;
            }
        }

        /// <summary>
        /// Checks the control text, with trailing spaces trimmed, against the item; a failed check
        /// cancels validation, which keeps focus on the box.
        /// </summary>
        protected virtual void EventValidating(object sender, CancelEventArgs e)
        {
            if (!item.IsValidated(this.control.Text.TrimEnd(' ')))
            {
                e.Cancel = true;
                return;
            }
        }
    }
}
