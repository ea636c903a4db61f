using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Binds one TextBox to a TextboxItem. Copying back marks the item's owner modified only when
    /// the text really differs; trailing spaces are not kept.
    /// </summary>
    class UiTextBox
    {
        protected TextBox control;
        protected TextboxItem item;

        public UiTextBox(TextBox control, TextboxItem item)
        {
            this.control = control;
            this.item = item;

            // control settings
            this.control.Tag = item;
            // Cancelling keeps focus on the box until the item accepts its text.
            this.control.Validating += EventValidating;
        }

        public void SetToControl()
        {
            control.Text = item.ToString();
        }

        public void GetFormControl()
        {
            string sz = control.Text.TrimEnd(' ');
            if (item.ToString() != sz)
            {
                item.FromGui(sz);
                item.owner.Modified = true;
            }
        }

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
