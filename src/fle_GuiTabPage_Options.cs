/*
 * Builds an editor page at run time from the parent node's EditorItems, stacking a caption and one
 * control for each active item. A shared cursor posY moves down after every control, so items
 * appear in array order and SetLabel must run before the item's own control. Fixed items show as a
 * bordered label, Input items as a text box, List and Checked items as a combo box and Button
 * items as a button, each non-label control bound to its item through a wrapper whose SetToControl
 * fills it at once. Name tag text boxes rename the node in the tree view after validation.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel {
    internal class fle_GuiTabPage_Options<TParent>: fle_GuiTabPage
                                            where TParent : SntlDB_Node, new(){

        private fleTreeView guiTreeView;

        private List<fle_GuiTextBox> TextBoxs
            = new List<fle_GuiTextBox>();
        private List<fle_GuiCombobox> CombBoxs
            = new List<fle_GuiCombobox>();
        private TParent Parent;
        private ItemClass[] GuiItems;
        /// <summary>
        /// Counts the active items the constructor has placed.
        /// </summary>
        private int itemCount;

        /// <summary>
        /// Layout cursor: posX is the left margin, posY the top of the next control, spaceY the gap
        /// below each control.
        /// </summary>
        private int posX;
        private int posY;
        private int spaceY;

        public fle_GuiTabPage_Options( fleTreeView guiTreeView,
                                       TParent Parent ) {
            this.guiTreeView = guiTreeView;
            this.Parent = Parent;

            itemCount = 0;
            this.AutoScroll = true;
            posX = 8;
            posY = 8;
            spaceY = 16;

            GuiItems = Parent.EditorItems;
            foreach ( ItemClass guiItem in GuiItems ) {
                if ( guiItem.IsActive() == true ) {
                    SetLabel( guiItem );
                    // An active item of any other type gets only its caption.
                    switch ( guiItem.ItemType ) {
                    case ItemType.Fixed:
                        AppendLabelItem( guiItem );
                        break;
                    case ItemType.Input:
                        AppendTextItem( guiItem );
                        break;
                    case ItemType.List:
                    case ItemType.Checked:
                        AppendComboBoxItem( guiItem );
                        break;
                    case ItemType.Button:
                        AppendButtonBoxItem( guiItem );
                        break;
                    } // Of switch

                    itemCount++;
                }
            }

        } // Of Constructor

        private void SetLabel( ItemClass GuiItem )
        {
            Label label   = new Label();
            label.AutoSize = true;
            label.Location = new Point( posX, posY );
            label.Text     = GuiItem.GetEditorTitle();
            this.Controls.Add( label );
            // The item's control goes below the caption with an 8 pixel gap, indented to posX +
            // 16.
            posY += label.Size.Height + 8;
        }

        private void AppendLabelItem( ItemClass item )
        {
            // Width is MaxLength times 10 pixels with a floor of 10 characters: MaxLength 4 gives
            // 100 pixels, 25 gives 250.
            int width = Math.Max( item.MaxLength, 10 );

            Label guiTextBox = new Label();
            guiTextBox.Location = new Point( posX + 16, posY );
            guiTextBox.Size = new Size(width * 10, 28);
            guiTextBox.AutoSize = true;
            guiTextBox.BorderStyle = BorderStyle.Fixed3D;

            guiTextBox.Text = item.ToString();
            this.Controls.Add(guiTextBox);

            posY += guiTextBox.Size.Height + spaceY;
        }

        private void AppendTextItem( ItemClass GuiItem )
        {
            // Input items must be TextboxItem instances, since keyItem is used without a null
            // check; the width has no floor here, so MaxLength 16 gives 160 pixels.
            TextboxItem keyItem = GuiItem as TextboxItem;

            TextBox guiTextBox = new TextBox();
            guiTextBox.Location = new Point( posX + 16, posY );
            guiTextBox.Size = new Size( keyItem.MaxLength * 10 , 28 );
            guiTextBox.MaxLength = keyItem.MaxLength;
            this.Controls.Add(guiTextBox);

            fle_GuiTextBox guiItem = new fle_GuiTextBox( guiTextBox, 
                                                               keyItem );
            guiItem.SetToControl();

            TextBoxs.Add( guiItem );

            guiTextBox.MaxLength = keyItem.MaxLength;

            // Validated fires after the box loses focus and passes validation, so the tree node is
            // renamed once editing is finished rather than on every keystroke.
            if ( GuiItem is NameTagItem ) {
                guiTextBox.Validated += 
                      new EventHandler( EvnetValidated4NameTag );
            }

            posY += guiTextBox.Size.Height + spaceY;
        }

        private void EvnetValidated4NameTag(object sender, EventArgs e) {
            guiTreeView.RenameNode( this.Parent );
        }

        private void AppendComboBoxItem( ItemClass GuiItem )
        {
            // List and Checked items must be ListItem instances; the width uses the same 10
            // character floor as fixed labels.
            ListItem dmrTreeItem = GuiItem as ListItem;

            int width = Math.Max( dmrTreeItem.MaxLength, 10 );

            ComboBox guiComboBox = new ComboBox();
            guiComboBox.Location = new Point( posX + 16, posY );
            guiComboBox.Size = new Size( width * 10, 28 );
            this.Controls.Add(guiComboBox);

            fle_GuiCombobox guiItem = new fle_GuiCombobox( guiComboBox,
                                                     dmrTreeItem );
            guiItem.SetToControl();
            CombBoxs.Add( guiItem );

            posY += guiComboBox.Size.Height + spaceY;
        }

        private void AppendButtonBoxItem( ItemClass GuiItem )
        {
            ButtonCellItem keyItem = GuiItem as ButtonCellItem;

            Button guiButton  = new Button();
            guiButton.Location    = new Point( posX + 16, posY );
            guiButton.Size        = new Size( keyItem.MaxLength * 10 , 28 );
            this.Controls.Add( guiButton );

            // The button wrapper goes into no list, so Refresh never reaches it.
            fle_GuiButton guiItem = new fle_GuiButton( guiButton, keyItem );
            guiItem.SetToControl();

            posY += guiButton.Size.Height + spaceY;

        } // Of function AppendButtonBoxItem

        /// <summary>
        /// Only the text box wrappers are refreshed here; combo box and button wrappers are not
        /// called.
        /// </summary>
        public override void Refresh() {
            base.Refresh();

            foreach ( fle_GuiTextBox textbox in TextBoxs) {
                textbox.Refresh();
            }
        }
    }
}
