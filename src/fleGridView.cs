/*
 * Binds a DataGridView to a list of child nodes. Columns come from a prototype node's EditorItems;
 * each row's Tag holds one node, and each cell's Tag holds the item at the same index in that
 * node's EditorItems. SetToControl must run first to build the columns and rows. CellValidating
 * commits each accepted edit to its item at once, while GetFormControl refills the items list from
 * the rows in their current order. Paste, Append and Delete() keep an optional fleTreeView in
 * step, and Append, SlideUp, SlideDown and Delete() set Parent.Modified.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Media;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// TChildren needs a parameterless constructor because the constructor and Paste create fresh
    /// row nodes.
    /// </summary>
    public class fleGridView<TParent, TChildren> where TParent : SntlDB_Node, new() where TChildren : SntlDB_Node, new()
    {
        /// <summary>
        /// Items of one prototype node, used only for each column's title, type, width and choices.
        /// The cells themselves hold each row's own items.
        /// </summary>
        private ItemClass[] GuiItems;
        /// <summary>
        /// The same list object the caller passed in; GetFormControl clears and refills it in
        /// place.
        /// </summary>
        private List<TChildren> items;
        private DataGridView control;

        private SntlDB_Node Parent;
        private fleTreeView guiTreeView;

        /// <summary>
        /// When true, Paste may append rows to fit the pasted block. When false, a block that runs
        /// past the last row is refused.
        /// </summary>
        private bool bVariableRows;

        // The text refused last in this edit. Under a window manager Mono validates it again when
        // the window is activated after the message closes; it is refused again without a message.
        private string Refused;

        #region FunctionPublic
        /// <summary>
        /// Builds a prototype TChildren under Parent and uses the CreateFavorites result instead
        /// whenever that result is a TChildren. Every row node's EditorItems must line up with
        /// these items by index, because SetToControl and Append tag cells by position.
        /// </summary>
        public fleGridView(DataGridView control, fleTreeView TreeView, TParent Parent, List<TChildren> items, bool bVariableRows)
        {
            this.control = control;
            this.guiTreeView = TreeView;
            this.Parent = Parent;
            this.items = items;
            this.bVariableRows = bVariableRows;

            TChildren n = new TChildren();
            n.Parent = Parent;

            TChildren f = n.CreateFavorites(Parent) as TChildren;

            if (f != null)
            {
                n = f;
            }

            GuiItems = n.EditorItems;
            this.control.RowHeadersWidth = n.RowHeadersWidth;

            this.control.CellContentClick += new DataGridViewCellEventHandler(CellContentClick);
            this.control.CellValidating += new DataGridViewCellValidatingEventHandler(CellValidating);
            // Every new edit starts with no remembered refusal.
            this.control.CellBeginEdit += delegate { Refused = null; };
        }
        /// <summary>
        /// Only active ButtonCellItem cells react to a click. The item's dialog receives the cell's
        /// current text; a non-null result is written to both the cell and the item, and a null
        /// result leaves both unchanged.
        /// </summary>
        void CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView d = (DataGridView)sender;

            if (e.ColumnIndex < 0)
            {
                return;
            }

            if (d.CurrentCell == null)
            {
                return;
            }

            if (d.CurrentCell.Tag == null)
            {
                return;
            }

            ButtonCellItem how = d.CurrentCell.Tag as ButtonCellItem;

            if (how == null)
            {
                return;
            }

            if (how.IsActive() == false)
            {
                return;
            }

            if (d.CurrentCell.Tag is ButtonCellItem)
            {
                string s = d.CurrentCell.Value.ToString();                

                string OpenPathName = how.dialogbox(s);

                if (OpenPathName != null)
                {
                    d.CurrentCell.Value = OpenPathName;

                    how.FromGui(OpenPathName);
                }
            }
        }
        /// <summary>
        /// Runs when the user leaves a cell. Trailing spaces are trimmed, then the text must pass
        /// the item's validation and, for name tags, the duplicate check before FromGui writes it
        /// to the node. On failure the edit is cancelled, the text is stored in Refused, and the
        /// same cell is reopened for editing.
        /// </summary>
        void CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            DataGridView d = (DataGridView)sender;

            try
            {
                DataGridViewCell c = d[e.ColumnIndex, e.RowIndex];

                if (c.EditedFormattedValue != c.FormattedValue)
                {
                    ItemClass xth = (ItemClass) d[e.ColumnIndex, e.RowIndex].Tag;

                    string Input = c.EditedFormattedValue.ToString();
                    Input = Input.TrimEnd(' ');

                    // Text equal to Refused fails without calling IsValidated, so repeated
                    // validation of the same text shows no second message.
                    bool valid = Input != Refused && xth.IsValidated(Input);

                    if (valid)
                    {
                        if (valid && IsExist(e.ColumnIndex, e.RowIndex, Input))
                        {
                            SentinelMessage.Show(xth.GetEditorTitle() + " already exists.");
                            valid = false;
                        }
                    }

                    if (valid)
                    {
                        //
                        // データベースへ反映
                        //
                        xth.FromGui(Input);
                    }
                    else
                    {
                        e.Cancel = true;
                        Refused = Input;
                        d.CurrentCell = d[e.ColumnIndex, e.RowIndex];
                        d.BeginEdit(true);
                        // Mono validates the edit box after the grid refused its text on leaving;
                        // refusing there too keeps the focus in the cell, and the click elsewhere
                        // from pressing the control it landed on, unless that control causes no
                        // validation, as Cancel.
                        d.EditingControl.Validating -= KeepRefused;
                        // The removal just above keeps this to a single subscription, however
                        // often the edit is refused.
                        d.EditingControl.Validating += KeepRefused;
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        /// <summary>
        /// The trailing-space trim matches the one in CellValidating, so "abc " and "abc" count as
        /// the same refused text. Once the cell leaves edit mode, this handler cancels nothing.
        /// </summary>
        void KeepRefused(object sender, System.ComponentModel.CancelEventArgs e)
        {
            e.Cancel = control.IsCurrentCellInEditMode && ((Control)sender).Text.TrimEnd(' ') == Refused
                && control.FindForm().ActiveControl.CausesValidation;
        }
        /// <summary>
        /// Rebuilds the grid from scratch: one column per prototype item, then one row per node
        /// with cell Tags taken from that node's EditorItems, then values and styles through
        /// Refresh. No cell is left current afterwards.
        /// </summary>
        public void SetToControl()
        {
            control.Rows.Clear();
            control.Columns.Clear();

            control.AllowUserToResizeColumns = true; 
            control.AllowUserToResizeRows = false;
            control.AllowUserToAddRows = false;
            control.AllowUserToDeleteRows = false;

            control.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            control.DefaultCellStyle.ForeColor = Color.Black;
            control.RowTemplate.Height = control.RowTemplate.Height + 2;

            control.ColumnCount = 0;

            for (int i = 0; i < GuiItems.Length; i++)
            {
                // Width is 9 pixels per CellWidth unit, capped at 216. So 10 gives 90, while 24
                // and 30 both give 216.
                int CellWidth = GuiItems[i].CellWidth * 9;
                if (CellWidth > 216)
                {
                    CellWidth = 216;
                }

                ItemClass xth = GuiItems[i];

                // Display and Input items become text columns, with Display ones read-only. Button
                // items become button columns. Any other type is cast to ListItem and gets a combo
                // box filled from its GUI choices.
                if (xth.ItemType == ItemType.Display || xth.ItemType == ItemType.Input)
                {
                    DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                    column.Name = GuiItems[i].GetEditorTitle();
                    column.HeaderText = GuiItems[i].GetEditorTitle();
                    column.MaxInputLength = xth.MaxLength;
                    column.Width = CellWidth;
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;

                    if (xth.ItemType == ItemType.Display)
                    {
                        column.ReadOnly = true;
                    }

                    control.Columns.Add(column);
                }
                else if (xth.ItemType == ItemType.Button)
                {
                    DataGridViewButtonColumn column = new DataGridViewButtonColumn();
                    column.Name = GuiItems[i].GetEditorTitle();
                    column.HeaderText = GuiItems[i].GetEditorTitle();
                    column.Width = CellWidth;
                    column.SortMode = DataGridViewColumnSortMode.NotSortable;
                    control.Columns.Add(column);
                }
                else
                {
                    ListItem xthList = xth as ListItem;

                    DataGridViewComboBoxColumn column = new DataGridViewComboBoxColumn();

                    List<string> mygetstringslist = xthList.GetGuiChoices();

                    foreach (string s in mygetstringslist)
                    {
                        column.Items.Add(s);
                    }

                    column.Name = GuiItems[i].GetEditorTitle();
                    column.HeaderText = GuiItems[i].GetEditorTitle();
                    column.Width = CellWidth + 3; //DataGridViewComboBoxDisplayStyle.Nothingの設定では、幅が小さく「・・・」と表示されてしまう
                    column.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
                    control.Columns.Add(column);
                }
            }

            // Setting RowCount creates the rows. The loop then attaches each node to its row and
            // each of the node's items to the matching column.
            control.RowCount = items.Count;

            for (int i = 0; i < control.RowCount; i++)
            {
                TChildren xth = (TChildren)items[i];

                ItemClass[] temp_GuiItems = xth.EditorItems;

                control.Rows[i].Tag = items[i];

                for (int j = 0; j < control.ColumnCount; j++)
                {
                    control[j, i].Tag = temp_GuiItems[j];
                }
            }

            Refresh();

            control.CurrentCell = null;
        }
        /// <summary>
        /// Commits the open edit, then refills items in grid order, so slides and deletions made in
        /// the grid reach the list only here. Each non-null cell value is trimmed and passed to
        /// FromGui. Rows whose Tag is not a TChildren are left out.
        /// </summary>
        public void GetFormControl()
        {
            // A cell that keeps a refused value stops the copy, so the caller keeps the page and
            // the user stays in the cell.
            if (!control.EndEdit())
            {
                throw new OperationCanceledException();
            }
            items.Clear();

            for (int i = 0; i < control.RowCount; i++)
            {
                TChildren CurrentSntlDB_Node = control.Rows[i].Tag as TChildren;
                if (CurrentSntlDB_Node != null)
                {
                    ItemClass[] temp_GuiItems = CurrentSntlDB_Node.EditorItems;
                    for (int j = 0; j < control.ColumnCount; j++)
                    {
                        if (control[j, i].Value == null)
                        {
                            continue;
                        }
                        
                        string temp_String = control[j, i].Value.ToString();                            
                        temp_GuiItems[j].FromGui(temp_String.TrimEnd(' '));
                    }

                    items.Add(control.Rows[i].Tag as TChildren);
                }
            }
        }
        /// <summary>
        /// Rewrites every row's values and sets each row header from RowHeader with the row's
        /// current index, so headers follow rows after SlideUp, SlideDown or Delete.
        /// </summary>
        public void Refresh()
        {
            for (int row = 0; row < control.RowCount; row++)
            {
                Refresh(row);

                TChildren CurrentSntlDB_Node = control.Rows[row].Tag as TChildren;

                control.Rows[row].HeaderCell.Value = CurrentSntlDB_Node.RowHeader(row);
            }

            
        }

        /// <summary>
        /// Cell values come from each item's ToString. Display cells are locked and grayed.
        /// Inactive items are locked with text colored like the background so nothing shows, and
        /// inactive buttons turn flat. A style is assigned back only when it differs.
        /// </summary>
        private void Refresh(int row)
        {
            for (int j = 0; j < control.ColumnCount; j++)
            {
                ItemClass xth = (ItemClass)control[j, row].Tag;

                control[j, row].Value = (string)xth.ToString();

                if (xth.ItemType == ItemType.Display)
                {
                    DataGridViewRow rr = control.Rows[row];
                    DataGridViewCell r = rr.Cells[j];

                    r.ReadOnly = true;

                    DataGridViewCellStyle st = r.Style;
                    st.ForeColor = Color.DimGray;
                    st.SelectionForeColor = Color.DarkGray;

                    if( !r.Style.Equals(st) )
                    {
                        r.Style = st;
                    }

                }

                if (xth.IsActive() == false)
                {
                    DataGridViewRow rr = control.Rows[row];
                    DataGridViewCell r = rr.Cells[j];

                    r.ReadOnly = true;

                    DataGridViewCellStyle st = r.Style;
                    st.BackColor = Color.LightGray;
                    st.ForeColor = Color.LightGray;
                    st.SelectionBackColor = Color.LightGray;
                    st.SelectionForeColor = Color.LightGray;
                    
                    if( !r.Style.Equals(st) )
                    {
                        r.Style = st;
                    }

                    if (xth.ItemType == ItemType.Button)
                    {
                        DataGridViewButtonCell c = (DataGridViewButtonCell)rr.Cells[j];
                        c.FlatStyle = FlatStyle.Flat;
                        c.UseColumnTextForButtonValue = true;
                    }
                }
            }
        }
        #endregion

        #region Function
        /// <summary>
        /// Treats column 0 as the name column and returns its values in row order, with trailing
        /// spaces trimmed.
        /// </summary>
        public List<string> GetNamesList()
        {
            List<string> NamesList = new List<string>();

            for (int i = 0; i < control.RowCount; i++)
            {
                string temp_String = control[0, i].Value.ToString();
                NamesList.Add(temp_String.TrimEnd(' '));
            }

            return NamesList;
        }
        void FeedbackNameOfTreeView(TChildren Node)
        {
            if (guiTreeView != null)
            {
                guiTreeView.Refresh(Node);
            }
        }
        /// <summary>
        /// With withDefaultName set, the name comes from CreateDefaultName over the nodes already
        /// in the grid, in row order. It is written with FromHpdb before the row is added.
        /// </summary>
        public void Append(TChildren NewChannel, bool withDefaultName)
        {
            if (withDefaultName)
            {
                List<TChildren> CurrentList = new List<TChildren>();

                foreach (DataGridViewRow row in control.Rows)
                {
                    TChildren CurrentNode = row.Tag as TChildren;

                    CurrentList.Add(CurrentNode);
                }

                string newName = NewChannel.CreateDefaultName(CurrentList);

                NewChannel.NameTag.FromHpdb(newName);
            }

            Append(NewChannel);
        }
        /// <summary>
        /// Adds one row at the end, tags it the way SetToControl does, makes its first cell
        /// current, adds the node to the tree view if there is one, and marks Parent modified. The
        /// node is not added to items here; GetFormControl picks it up from the row.
        /// </summary>
        public void Append(TChildren NewChannel)
        {
            control.RowCount = control.RowCount + 1;

            int row = control.RowCount - 1;

            ItemClass[] temp_GuiItems = NewChannel.EditorItems;

            control.Rows[row].HeaderCell.Value = NewChannel.RowHeader(row);

            control.Rows[row].Tag = NewChannel;


            for (int j = 0; j < control.ColumnCount; j++)
            {
                control[j, row].Tag = temp_GuiItems[j];
            }

            Refresh(row);

            control.CurrentCell = control[0, row];

            if (guiTreeView != null)
            {
                guiTreeView.AppendNode(NewChannel);
            }

            Parent.Modified = true;
        }
        /// <summary>
        /// Returns true only when the edited cell holds a NameTagItem whose DuplicationLevel is not
        /// NoProblem and another row's trimmed column-0 text matches. Case is ignored when
        /// DuplicateIgnoreCase is true; with that on, "Fire" clashes with a row holding "fire ".
        /// </summary>
        private bool IsExist(int ColumnIndex, int RowIndex, string text)
        {
            if (RowIndex >= 0 && ColumnIndex >= 0)
            {
                NameTagItem how = control[ColumnIndex, RowIndex].Tag as NameTagItem;

                if (how != null)
                {
                    DuplicateAlert level = how.DuplicationLevel;

                    if (level != DuplicateAlert.NoProblem)
                    {
                        for (int i = 0; i < control.RowCount; i++)
                        {
                            if (i != RowIndex)
                            {
                                string temp_String = control[0, i].Value.ToString();
                                temp_String = temp_String.TrimEnd(' ');
                                if (string.Compare(text, temp_String, how.DuplicateIgnoreCase) == 0)
                                {
                                    return true;
                                }
                            }
                        }
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Pastes tab-separated rows. Line endings are normalized and trailing newlines dropped, so
        /// "a\tb\r\nc\r\n" becomes the rows "a\tb" and "c". Cell-level failures are collected and
        /// thrown together at the end, after every accepted cell is written. A shape error throws
        /// at once and leaves the earlier rows already pasted.
        /// </summary>
        public void Paste(string pasteText)
        {
            control.EndEdit(); //編集中セルの編集を終了し、変更を確定する。

            if (control.CurrentCell == null)
            {
                return;
            }

            int OriginalRowIndex = control.CurrentCell.RowIndex;
            int OriginalColumnIndex = control.CurrentCell.ColumnIndex;

            if (string.IsNullOrEmpty(pasteText))
            {
                return;
            }

            pasteText = pasteText.Replace("\r\n", "\n");
            pasteText = pasteText.Replace('\r', '\n');
            pasteText = pasteText.TrimEnd('\n');

            string[] rows = pasteText.Split('\n');

            StringBuilder PasteError = new StringBuilder();

            // With one cell selected, the block is laid out from that cell down and to the right.
            if (control.SelectedCells.Count == 1)
            {
                // Counts the rows missing below the anchor. An anchor at row 3 with four pasted
                // rows in a five-row grid gives 3 + 4 - 5 = 2; a result of zero or less adds no
                // rows.
                int AddRowCount = OriginalRowIndex + rows.Length - control.RowCount;

                if (bVariableRows)
                {
                    for (int j = 0; j < AddRowCount; j++)
                    {
                        //必要行数分の行を追加する（入力がなかった場合は空欄で追加する）                                                
                        TChildren NewNode = new TChildren();
                        TChildren FavoriteNode = NewNode.CreateFavorites(Parent) as TChildren;

                        Append(FavoriteNode);
                    }
                }

                foreach (string row in rows)
                {
                    string[] columns = row.Split('\t');

                    // A pasted row wider than the columns to the right of the anchor refuses the
                    // paste. So does a row past the grid's end, which happens when rows cannot be
                    // added.
                    if ((OriginalColumnIndex + columns.Length) > control.ColumnCount)
                    {
                        throw new ApplicationException(SentinelMessage.GetMessage(SntlMsgId.ErrorPasteFormat)); 
                    }

                    if (OriginalRowIndex >= control.Rows.Count)
                    {
                        throw new ApplicationException(SentinelMessage.GetMessage(SntlMsgId.ErrorPasteFormat));
                    }

                    DataGridViewRow dgvRow = control.Rows[OriginalRowIndex];
                    int n = Math.Min(dgvRow.Cells.Count, columns.Length);

                    for (int i = 0; i < n; i++)
                    {
                        int ColumnIndex = OriginalColumnIndex + i;
                        CellPaste(ColumnIndex, OriginalRowIndex, columns[i].TrimEnd(' '), PasteError);
                    }

                    FeedbackNameOfTreeView(dgvRow.Tag as TChildren);

                    OriginalRowIndex++;
                }
            }
            else
            {
                // With several cells selected, all pasted values are flattened in reading order
                // and repeated across the selection's bounding rectangle, row by row.
                List<string> list = new List<string>();
                foreach (string row in rows)
                {
                    list.AddRange(row.Split('\t'));
                }
                int index = 0;
                int sCol = control.SelectedCells[0].ColumnIndex;
                int sRow = control.SelectedCells[0].RowIndex;
                int eCol = control.SelectedCells[0].ColumnIndex;
                int eRow = control.SelectedCells[0].RowIndex;
                foreach (DataGridViewCell cell in control.SelectedCells)
                {
                    sCol = Math.Min(sCol, cell.ColumnIndex);
                    sRow = Math.Min(sRow, cell.RowIndex);
                    eCol = Math.Max(eCol, cell.ColumnIndex);
                    eRow = Math.Max(eRow, cell.RowIndex);
                }

                // The selection count must be a whole multiple of the number of values. Six cells
                // with two values are filled x, y, x, y, x, y; five cells are refused.
                if (control.SelectedCells.Count % list.Count != 0)
                {
                    throw new ApplicationException(SentinelMessage.GetMessage(SntlMsgId.ErrorPasteFormat));
                }

                for (int y = sRow; y <= eRow; y++)
                {
                    for (int x = sCol; x <= eCol; x++)
                    {
                        CellPaste(x, y, list[index].TrimEnd(' '), PasteError);

                        ++index;
                        if (index >= list.Count)
                        {
                            index = 0;
                        }
                    }

                    FeedbackNameOfTreeView(control.Rows[y].Tag as TChildren);
                }
            }

            if (PasteError.Length > 0)
            {
                throw new ApplicationException(PasteError.ToString());
            }
        }

        /// <summary>
        /// Display cells always add an error, and inactive cells are skipped silently. Otherwise
        /// FromGui decides, so no message box appears for each cell, and a refusal is logged with
        /// 1-based column and row numbers.
        /// </summary>
        private void CellPaste(int column, int row, string value, StringBuilder PasteError)
        {
            ItemClass xth = (ItemClass)control[column, row].Tag;

            if (xth.ItemType != ItemType.Display)
            {
                if (xth.IsActive())
                {
                    if (xth.FromGui(value))
                    {
                        control[column, row].Value = xth.ToString();
                    }
                    else
                    {
                        PasteError.Append("You can not paste \"" + value + "\" to " + xth.Title
                            + ". (Column=" + (column + 1) + " , Row=" + (row + 1) + ")\n");
                    }
                }
            }
            else
            {
                PasteError.Append("You can not paste to " + xth.Title
                    + ". (Column=" + (column + 1) + " , Row=" + (row + 1) + ")\n");
            }
        }
        /// <summary>
        /// Removes only the grid row. The tree view and Parent.Modified are left alone, and items
        /// changes only when GetFormControl runs.
        /// </summary>
        public void Delete(int row)
        {
            control.Rows.RemoveAt(row);
        }
        public void EndEdit()
        {
            control.EndEdit(); //編集中セルの編集を終了し、変更を確定する。
        }
        public void SelectAll()
        {
            control.EndEdit(); //編集中セルの編集を終了し、変更を確定する。
            control.SelectAll();
        }
        /// <summary>
        /// Moves each selected row up by one and keeps the block together. If the top row is
        /// selected, nothing moves and the system beep plays.
        /// </summary>
        public void SlideUp()
        {
            control.EndEdit(); //編集中セルの編集を終了し、変更を確定する。

            List<int> list = new List<int>();
            foreach (DataGridViewCell cell in control.SelectedCells)
            {
                if (list.IndexOf(cell.RowIndex) < 0)
                {
                    list.Add(cell.RowIndex);
                }
            }
            list.Sort();

            if (list.Count <= 0)
            {
                throw new ApplicationException(SentinelMessage.GetMessage(SntlMsgId.ErrorNonSelectedCell)); 
            }

            int n = list[0];

            if (n == 0)
            {
                System.Media.SystemSounds.Hand.Play();
                return;
            }

            // Ascending order lets each row move into a slot already vacated: rows 2 and 3 become
            // rows 1 and 2.
            foreach (int i in list)
            {
                DataGridViewRow r = (DataGridViewRow)control.Rows[i];
                control.Rows.Remove(r);
                control.Rows.Insert(i - 1, r);
            }

            // Clears the current cell, then reselects the rows at their new indexes so the
            // selection follows them.
            control.CurrentCell = null;

            foreach (int i in list)
            {
                control.Rows[i - 1].Selected = true;
            }

            Refresh();

            Parent.Modified = true;
        }
        /// <summary>
        /// Mirror of SlideUp; a selected bottom row stops the move with a beep.
        /// </summary>
        public void SlideDown()
        {
            
            control.EndEdit(); //編集中セルの編集を終了し、変更を確定する。

            List<int> list = new List<int>();
            foreach (DataGridViewCell cell in control.SelectedCells)
            {
                if (list.IndexOf(cell.RowIndex) < 0)
                {
                    list.Add(cell.RowIndex);
                }
            }
            list.Sort();

            if (list.Count <= 0)
            {
                throw new ApplicationException(SentinelMessage.GetMessage(SntlMsgId.ErrorNonSelectedCell));
            }

            int n = list[list.Count - 1];

            if (n >= (control.Rows.Count - 1))
            {
                System.Media.SystemSounds.Hand.Play();
                return;
            }

            // Descending order is needed here. For rows 2 and 3, row 3 moves to 4 first, then row
            // 2 moves to 3. Ascending order would move the first row twice and leave the second in
            // place.
            for (int i = (list.Count - 1); i >= 0; i--)
            {
                int j = list[i];
                DataGridViewRow r = (DataGridViewRow)control.Rows[j];
                control.Rows.Remove(r);
                control.Rows.Insert(j + 1, r);
            }

            control.CurrentCell = null;

            foreach (int i in list)
            {
                control.Rows[i + 1].Selected = true;
            }

            Refresh();

            Parent.Modified = true;
        }
        /// <summary>
        /// Deletes every row touched by the selection after a Yes from the confirm dialog. The
        /// dialog receives the first selected row's node and the number of rows.
        /// </summary>
        public void Delete()
        {
            control.EndEdit(); //編集中セルの編集を終了し、変更を確定する。

            List<int> list = new List<int>();
            foreach (DataGridViewCell cell in control.SelectedCells)
            {
                if (list.IndexOf(cell.RowIndex) < 0)
                {
                    list.Add(cell.RowIndex);
                }
            }

            if (list.Count > 0)
            {
                if (SentinelMessage.ShowDeleteConfirmDialog(control.Rows[list[0]].Tag as SntlDB_Node, list.Count) != DialogResult.Yes)
                {
                    return;
                }

                // Rows are removed from the highest index down so the lower indexes stay valid as
                // rows disappear. Each node leaves the tree view before its row does, while its
                // Tag can still be read.
                list.Sort();

                int MaxRowNumber = list[list.Count-1] + 1;

                for (int i = list.Count - 1; i >= 0; i--)
                {
                    if (MaxRowNumber != list[i])
                    {
                        if (guiTreeView != null)
                        {
                            SntlDB_Node node = control.Rows[list[i]].Tag as SntlDB_Node;
                            guiTreeView.RemoveNode(node);
                        }

                        control.Rows.RemoveAt(list[i]);

                        MaxRowNumber = list[i];

                    }
                }
            }
            else
            {
                throw new ApplicationException(SentinelMessage.GetMessage(SntlMsgId.ErrorNonSelectedCell));
            }

            // Refresh rebuilds the headers of the remaining rows from their new indexes.
            Refresh();

            Parent.Modified = true;
        }
    }
    #endregion
}
