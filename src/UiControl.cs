/*
 * Binds WinForms controls to item objects: each wrapper hooks control events and, when the user
 * edits, passes the control's value to its item through GetFormControl or FromGui. The text box
 * and combo box cancel the Validating event on rejected input, which keeps focus on the control.
 * The text box also rejects a name that its owner node reports as a duplicate.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace HomePatrol_Sentinel
{
    class fle_GuiTextBox : UiTextBox
    {
        internal fle_GuiTextBox( TextBox control, TextboxItem item )
            : base( control, item )
        {

        }
        protected override void EventValidating( object sender, CancelEventArgs e )
        {
            string str = control.Text;
            // Only trailing spaces are removed, and the duplicate search uses this trimmed text.
            string sz = str.TrimEnd( ' ' );

            if ( item.IsValidated( sz ) )
            {
                bool bFlag = false;
                var owner = item.owner as SntlDB_Node;
                // The duplicate search runs only when the node's name tag has a duplication level
                // other than NoProblem.
                if( owner.NameTag.DuplicationLevel != DuplicateAlert.NoProblem )
                {
                    // searching duplicate name 
                    bFlag = owner.CheckDuplicationNameTag( sz, true );
                }

                if( ! bFlag )
                    GetFormControl();
                else
                {
                    // Cancelling keeps focus on the box, with the duplicate text still in it,
                    // until the user changes it.
                    SentinelMessage.Show( owner.NameTag.GetEditorTitle() + " already exists." );
                    e.Cancel = true;
                }

            }
            else
                e.Cancel = true;
        }
        public void Refresh()
        {
            control.Text = item.ToString();
        }

    }
    class fle_GuiCombobox : UiCombobox
    {
        internal fle_GuiCombobox( ComboBox control, ListItem item )
            : base( control, item )
        {
            // The list is filled before the event handlers are attached.
            AppendItemList( this.control, new EventArgs() );
            control.Validating += new System.ComponentModel.CancelEventHandler( this.EventValidating );
            // A new selection is passed to the item at once, not only when the control loses
            // focus.
            control.SelectedIndexChanged += new EventHandler( this.EventSelectedIndexChanged );
        }
        void EventValidating( object sender, CancelEventArgs e )
        {
            if ( item.IsValidated( control.Text ) )
                GetFormControl();
            else
                e.Cancel = true;
        }
        void EventSelectedIndexChanged( object sender, EventArgs e )
        {
            GetFormControl();
        }

        public void Refresh()
        {

        }
    }

    class fle_GuiChuckBox : UiCheckBox
    {
        internal fle_GuiChuckBox( CheckBox control, CheckBoxItem item )
            : base( control, item )
        {
            control.CheckedChanged += new EventHandler( this.EventCheckedChanged );
        }
        void EventCheckedChanged( object sender, EventArgs e )
        {
            GetFormControl();
        }
        public void Refresh()
        {

        }
    }
    class fle_GuiButton
    {
        protected Button control = null;
        protected ButtonCellItem item = null;
        internal fle_GuiButton( Button control, ButtonCellItem item )
        {
            this.item = item;
            this.control = control;
            this.control.Tag = item;
            this.control.Click += new EventHandler( this.voidEventClick );
            this.control.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        }
        void voidEventClick( object sender, EventArgs e )
        {
            // The item's dialog gets the current text; a null return means cancel and leaves both
            // the button text and the item unchanged, otherwise the returned text is shown and
            // parsed back into the item.
            var str = item.dialogbox( control.Text );
            if ( str != null )
            {
                control.Text = str;
                item.FromGui( str );
            }
        }
        /// <summary>
        /// SetToControl copies the item to the button, and GetFormControl copies the button text
        /// back through FromGui; together they are the two directions of the same binding.
        /// </summary>
        public void SetToControl()
        {
            control.Text = item.ToString();
        }
        public void GetFormControl()
        {
            item.FromGui( control.Text );
        }
        public void Refresh()
        {
        }
    }
}
