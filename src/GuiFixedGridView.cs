/*
 * Binds a list of child database nodes to a DataGridView, with one row per node and one column per
 * editor item. The constructor builds a template child to learn the column layout, and it hooks
 * the click, validation and begin-edit events. SetToControl builds the columns and rows, tagging
 * each row with its node and each cell with that node's item, and Refresh writes each item's text
 * and style into its cell. Edits are checked in CellValidating and written through the cell's
 * item. GetFormControl rereads every cell and rebuilds the list, and Paste spreads tab- and
 * line-separated text over the selection.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace HomePatrol_Sentinel
{
	/// <summary>
	/// The new() constraints let the view create a template child to learn its column layout.
	/// </summary>
	public class GuiFixedGridView<TParent, TChildren>
		where TParent : SntlDB_Node, new()
		where TChildren : SntlDB_Node, new()
	{
		private ItemClass[] GuiItems;
		private List<TChildren> items;
		private DataGridView control;
		private SntlDB_Node Parent;
		private bool bVariableRows;
		// The text refused last in this edit. Under a window manager Mono validates it again when
		// the window is activated after the message closes; it is refused again without a message.
		private string Refused;

		public DataGridView grid
		{
			get{ return control; }
		}

		public GuiFixedGridView(DataGridView control, TParent Parent, List<TChildren> items, bool bVariableRows)
		{
			this.control = control;
			this.Parent = Parent;
			this.items = items;
			this.bVariableRows = bVariableRows;

			// Parent is set before EditorItems is read, and the order of that array fixes the
			// order of the columns. This template's own values are never displayed.
			TChildren child = new TChildren();
			child.Parent = Parent;
			GuiItems = child.EditorItems;
			this.control.RowHeadersWidth = child.RowHeadersWidth;			

			this.control.CellContentClick += new DataGridViewCellEventHandler(this.CellContentClick);
			this.control.CellValidating += new DataGridViewCellValidatingEventHandler(this.CellValidating);
			// Each new edit forgets the last refused text, so text refused earlier can be tried
			// again.
			this.control.CellBeginEdit += delegate { Refused = null; };

		}

		private void CellContentClick(Object sender, DataGridViewCellEventArgs e)
		{
			DataGridView DGV = (DataGridView)sender;

			// A negative column index means the row header was clicked.
			if (e.ColumnIndex < 0 )
			{
				return;
			}

			if (DGV.CurrentCell == null )
			{
				return;
			}

			if( DGV.CurrentCell.Tag == null )
			{
				return;
			}

			ButtonCellItem button = DGV.CurrentCell.Tag as ButtonCellItem;

			if (button == null)
			{
				return;
			}


			// Only active button items open their dialog.
			if (!button.IsActive())
			{
				return;
			}

			if (DGV.CurrentCell.Tag is ButtonCellItem)
			{
				string cur_val = DGV.CurrentCell.Value.ToString();
				// A null result from the dialog leaves both the cell and the item unchanged.
				string val = button.dialogbox(cur_val);
				if (val != null)
				{
					DGV.CurrentCell.Value = val;
					button.FromGui(val);
				}
			}
		}

		private void CellValidating(Object sender, DataGridViewCellValidatingEventArgs e)
		{
			DataGridView DGV = (DataGridView)sender;
			// Any exception here, such as one from a cell whose tag is not an ItemClass, is
			// swallowed. The edit then goes on with Cancel as already set.
			try
			{
				DataGridViewCell cell = DGV[e.ColumnIndex, e.RowIndex];

				if (cell.EditedFormattedValue != cell.FormattedValue)
				{
					ItemClass item = DGV[e.ColumnIndex, e.RowIndex].Tag as ItemClass;
					// Trailing spaces are dropped before the text is checked or stored, so "Fire
					// " is saved as "Fire".
					string val = cell.EditedFormattedValue.ToString().TrimEnd(' ');
					// Text equal to Refused fails at once, without running IsValidated again or
					// showing a message.
					bool isValid = val != Refused && item.IsValidated(val);

					// The duplicate check compares against column 0 of the other rows (see
					// IsExist).
					if (isValid && IsExist(e.ColumnIndex, e.RowIndex, val))
					{
						SentinelMessage.Show(item.GetEditorTitle() + " already exists.");
						isValid = false;
					}

					if (isValid && ((item as FrequencyItem) != null) && (item.DuplicationLevel != DuplicateAlert.NoProblem))
					{
						decimal val2 = decimal.Parse(val);
						if (IsExist((item as FrequencyItem), FrequencyLib.ToUInt32(val2)))
						{
							isValid = false;
						}
					}

					if (isValid)
					{
						// The item is updated only when the text passed every check.
						item.FromGui(val);
					}
					else
					{
						// Then cancel to edit a value.
						//
						e.Cancel = true;
						// The refused text is remembered, focus returns to the same cell, and
						// editing restarts with all of its text selected.
						Refused = val;
						DGV.CurrentCell = DGV[e.ColumnIndex, e.RowIndex];
						DGV.BeginEdit(true);
						// Mono validates the edit box after the grid refused its text on leaving;
						// refusing there too keeps the focus in the cell, and the click elsewhere
						// from pressing the control it landed on, unless that control causes no
						// validation, as Cancel.
						DGV.EditingControl.Validating -= KeepRefused;
						// Removing the handler first means repeated refusals leave one
						// subscription, not a growing number.
						DGV.EditingControl.Validating += KeepRefused;
					}
				}
			}
			catch(Exception)
			{
					
			}		
		}

		private void KeepRefused(Object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Cancels only while the cell is still editing the same refused text and the control
			// that now has focus performs validation.
			e.Cancel = control.IsCurrentCellInEditMode && ((Control)sender).Text.TrimEnd(' ') == Refused
				&& control.FindForm().ActiveControl.CausesValidation;
		}

		public void SetToControl()
		{
				// Columns and rows are rebuilt from nothing on each call.
				control.Rows.Clear();
				control.Columns.Clear();

				control.AllowUserToResizeColumns = true;
				control.AllowUserToResizeRows = false;
				control.AllowUserToAddRows = false;
				control.AllowUserToDeleteRows = false;

				control.ClipboardCopyMode = DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
				control.DefaultCellStyle.ForeColor = Color.Black;
				control.RowTemplate.Height  += 2;


				control.ColumnCount = 0;

				for (int i = 0; i < GuiItems.Length; i++)
				{
					// Nine pixels per unit of CellWidth, capped at 216, so CellWidth 20 gives 180
					// and CellWidth 30 gives 216.
					int width = (GuiItems[i].CellWidth * 9);
					if( width > 216)
					{
						width = 216;
					}

					ItemClass item = GuiItems[i];

					// Description and Input items get text columns, with Description read-only.
					// Button items get button columns. Every other item is treated as a ListItem
					// and gets a combo box filled with its GUI choices.
					if (item.ItemType == ItemType.Description
						|| item.ItemType == ItemType.Input)
					{
						DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
						col.Name = GuiItems[i].GetEditorTitle();
						col.HeaderText = GuiItems[i].GetEditorTitle();
						col.MaxInputLength = item.MaxLength;
						col.Width = width;
						col.SortMode = DataGridViewColumnSortMode.NotSortable;

						if (item.ItemType == ItemType.Description)
						{
							col.ReadOnly = true;
						}
						control.Columns.Add(col);
					}
					else
					{
						if (item.ItemType == ItemType.Button)
						{
							DataGridViewButtonColumn col = new DataGridViewButtonColumn();

							col.Name = GuiItems[i].GetEditorTitle();
							col.HeaderText = GuiItems[i].GetEditorTitle();
							col.Width = width;
							col.SortMode = DataGridViewColumnSortMode.NotSortable;
							control.Columns.Add(col);
						}
						else
						{
							ListItem child = item as ListItem;
							
							DataGridViewComboBoxColumn col = new DataGridViewComboBoxColumn();
							List<string> guiList = child.GetGuiChoices();
							foreach (string str in guiList)
							{
								col.Items.Add(str);
							}
							col.Name = GuiItems[i].GetEditorTitle();
							col.HeaderText = GuiItems[i].GetEditorTitle();
							col.Width = width + 3; //スクロールバー分を追加
							// The drop-down arrow is drawn only while the cell is being edited.
							col.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
							control.Columns.Add(col);
						}
					}				
				}

				// Each row is tagged with its node and each cell with that node's item at the same
				// index. This requires every child's EditorItems to match the template's order and
				// length.
				control.RowCount = items.Count;
				for (int x = 0; x < control.RowCount; x++)
				{
					TChildren item = items[x] as TChildren;

					ItemClass[] GuiItems = item.EditorItems;
					
					control.Rows[x].Tag = items[x];
					for (int y = 0; y < control.ColumnCount; y++)
					{
						control[y, x].Tag = GuiItems[y];
					}
				}

				Refresh();

				// Disable auto selecting
				control.CurrentCell = null;
		}

		public void GetFormControl()
		{
			// Ending the edit first commits the text still being typed, so that text is read as
			// well.
			control.EndEdit();
			// The list is refilled in row order from the row tags. Rows whose tag is not a
			// TChildren are dropped, and null cell values are skipped.
			items.Clear();

			for (int x = 0; x < control.RowCount; x++)
			{
				TChildren item = control.Rows[x].Tag as TChildren;
				if (item != null)
				{
					ItemClass[] GuiItems = item.EditorItems;

					for (int y = 0; y < control.ColumnCount; y++)
					{
						if (control[y, x].Value != null)
						{
							string sz = control[y, x].Value.ToString();
							GuiItems[y].FromGui(sz.TrimEnd(' '));
						}
					}

					items.Add(control.Rows[x].Tag as TChildren);
				}
			}
		}

		public void Refresh()
		{
			for (int rowNo = 0; rowNo < control.RowCount; rowNo++)
			{
				Refresh(rowNo);
				TChildren item = control.Rows[rowNo].Tag as TChildren;
				// The header text comes from the node and is given the row's current position.
				control.Rows[rowNo].HeaderCell.Value = item.RowHeader(rowNo);
			}
		}

		private void Refresh(int row)
		{
			for (int column = 0; column < control.ColumnCount; column++)
			{
				ItemClass item = control[column, row].Tag as ItemClass;
				

				control[column, row].Value = item.ToString();

				//
				// Style
				//
				{
					DataGridViewRow DataRow = control.Rows[row];
					DataGridViewCell Cell =((DataGridViewCell)DataRow.Cells[column]);
					DataGridViewCellStyle Style = Cell.Style;
					
					// Colors are reset to the normal scheme first, so a cell that was drawn gray
					// in an earlier refresh loses that look.
					if (Style.BackColor != Color.White)
					{
						Style.BackColor = Color.White;
					}
					if (Style.ForeColor != Color.Black)
					{
						Style.ForeColor = Color.Black;
					}
					if (Style.SelectionBackColor != Color.DodgerBlue)
					{
						Style.SelectionBackColor = Color.DodgerBlue;
					}
					if (Style.SelectionForeColor != Color.White)
					{
						Style.SelectionForeColor = Color.White;
					}

					if (item.ItemType == ItemType.Description)
					{
						Cell.ReadOnly = true;
						Style.ForeColor = Color.DimGray;
						Style.SelectionForeColor = Color.DarkGray;
						if (!Cell.Style.Equals(Style))
						{
							Cell.Style = Style;
						}
					}

					// An inactive item is drawn gray on gray, so its text is hidden. This applies
					// after the Description styling and overrides it.
					if (!item.IsActive())
					{
						Cell.ReadOnly = true;
						Style.BackColor = Color.LightGray;
						Style.ForeColor = Color.LightGray;
						Style.SelectionBackColor = Color.LightGray;
						Style.SelectionForeColor = Color.LightGray;

						if (!Cell.Style.Equals(Style))
						{
							Cell.Style = Style;
						}
						if (item.ItemType == ItemType.Button)
						{
							DataGridViewButtonCell buttoncell = DataRow.Cells[column] as DataGridViewButtonCell;
							buttoncell.FlatStyle = FlatStyle.Flat;
							// The button shows its column's text in place of the cell value.
							buttoncell.UseColumnTextForButtonValue = true;
						}
					}
				}
			}
		}
		
	

		public List<string> GetNamesList()
		{
			List<string> names = new List<string>();

			for (int x = 0; x < control.RowCount; x++)
			{
				// Names are read from column 0 of every row, with trailing spaces trimmed.
				string value = control[0, x].Value.ToString();
				names.Add(value.TrimEnd(' '));
			}
			return names;
		}

		private bool IsExist(int ColumnIndex, int RowIndex, String str)
		{
			if (RowIndex >= 0 && ColumnIndex >= 0)
			{
				NameTagItem Item = (control[ColumnIndex, RowIndex].Tag as NameTagItem );
				if (Item != null)
				{
					// Only a NameTagItem cell whose DuplicationLevel is not NoProblem is checked.
					// The text is compared with column 0 of every other row. With
					// DuplicateIgnoreCase true, "Fire" against an existing "fire" counts as a
					// duplicate.
					if( Item.DuplicationLevel != DuplicateAlert.NoProblem)
					{
						for (int x = 0; x < control.RowCount; x++)
						{
							if (x != RowIndex)
							{
								string value = control[0, x].Value.ToString();
								value = value.TrimEnd(' ');
							
								if (String.Compare(str, value, Item.DuplicateIgnoreCase ) == 0)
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

		private bool IsExist(FrequencyItem Item, UInt32 Frequency)
		{
				return false;
		}
	
		public void Paste(string pasteText)
		{
			// Commits any open edit before the paste overwrites cells.
			control.EndEdit();
			if (control.CurrentCell == null)
			{
				return;
			}
			int rowIndex = control.CurrentCell.RowIndex;
			int columnIndex = control.CurrentCell.ColumnIndex;

			if (string.IsNullOrEmpty(pasteText))
			{
				return;
			}

			// architecture-specific line breaks: \r\n on Win, \n on Unix, \r on Mac
			// Filter \r\n and \n first, then filter \r
			//
			pasteText = pasteText.Replace("\r\n", "\n");
			pasteText = pasteText.Replace('\r', '\n');


			// Trailing line breaks are removed so a final newline does not add an empty line, for
			// example "a\tb\r\n" becomes the single line "a\tb".
			pasteText = pasteText.TrimEnd('\n');
			string[] lines = pasteText.Split('\n');
			StringBuilder error = new StringBuilder();
			
			// With one cell selected, lines go downward from the current cell and tab fields go to
			// the right.
			if (control.SelectedCells.Count == 1)
			{
				int delta = (rowIndex + lines.Length) - control.RowCount;

				if (bVariableRows)
				{
					for (int i = 0; i < delta; i++)
					{
						TChildren child = new TChildren();
					}
				}

				foreach (string line in lines)
				{
					string[] split = line.Split('\t');
					// A line wider than the remaining columns throws. Lines already pasted before
					// it stay in place.
					if (split.Length + columnIndex > control.ColumnCount)
					{
						throw new System.ApplicationException(SentinelMessage.GetMessage(SntlMsgId.ErrorPasteFormat));
					}

					if (rowIndex >= control.Rows.Count)
					{
						// Literallly this should not happen.
						throw new System.ApplicationException(SentinelMessage.GetMessage(SntlMsgId.ErrorPasteFormat));
					}

					DataGridViewRow row = control.Rows[rowIndex];
					int total = Math.Min(row.Cells.Count, split.Length);

					for (int i = 0; i < total; i++)
					{
						// Pase only on active blocks.
						//
						int column = (columnIndex + i);
						CellPaste(column, rowIndex, split[i].TrimEnd(' '), error);
					}

					rowIndex += 1;
				}
			}
			else
			{
				// With several cells selected, all fields are flattened into one list and repeated
				// row by row over every cell of the selection's bounding rectangle. For example,
				// fields a and b over a 2x2 selection fill "a b" on each row.
				List<string> strList = new List<string>();
			
				foreach (string line in lines)
				{
					strList.AddRange(line.Split('\t'));
				}

				int index = 0;
				int count = control.SelectedCells.Count;
				int minCol = control.SelectedCells[0].ColumnIndex;
				int minRow = control.SelectedCells[0].RowIndex;
				int maxCol = control.SelectedCells[0].ColumnIndex;
				int maxRow = control.SelectedCells[0].RowIndex;

				foreach (DataGridViewCell cell in control.SelectedCells)
				{	
					minCol = Math.Min(minCol, cell.ColumnIndex);
					minRow = Math.Min(minRow, cell.RowIndex);
					maxCol = Math.Max(maxCol, cell.ColumnIndex);
					maxRow = Math.Max(maxRow, cell.RowIndex);
				}

				// The selected cell count must be a multiple of the field count, so 6 cells with 4
				// fields throws before anything is written.
				if ( (control.SelectedCells.Count % strList.Count) != 0)
				{
					throw new System.ApplicationException(SentinelMessage.GetMessage(SntlMsgId.ErrorPasteFormat));
				}

				for (int r = minRow; r <= maxRow; r += 1)
				{
					for (int c = minCol; c <= maxCol; c += 1)
					{
						CellPaste(c, r, strList[index].TrimEnd(' '), error);
						index += 1;
						if (index >= strList.Count)
						{
							index = 0;
						}
					}
				}
			}

			// Failures are gathered across all cells and then thrown together, so the valid cells
			// keep their pasted values.
			if (error.Length > 0)
			{
				throw new System.ApplicationException(error.ToString());
			}
		}

		private void CellPaste(int column, int row, string value, StringBuilder PasteError)
		{
			bool isEdited = false;
			ItemClass item = control[column, row].Tag as ItemClass;
			// Description cells always report an error. Inactive cells are skipped silently. A
			// value rejected by FromGui is reported with 1-based column and row numbers.
			if (item.ItemType != ItemType.Description)
			{
				if (item.IsActive())
				{
					if (item.FromGui(value))
					{
						control[column, row].Value = item.ToString();
					}
					else
					{
						PasteError.Append( "You can not paste \"" + value + "\" to " + item.Title + ". (Column=" + (column+1) + " , Row=" + (row+1) + ")\n" );
					}
				}
			}
			else
			{
				PasteError.Append(@"You can not paste to " + item.Title + ". (Column=" + (column + 1) + " , Row=" + (row + 1) + ")\n");
			}

			if (isEdited)
			{
				Refresh();
			}
		}

		public void Delete(int row)
		{
			// Removes only the grid row. The list drops that node at the next GetFormControl,
			// because the list is rebuilt from the row tags.
			control.Rows.RemoveAt(row);
		}

		public void EndEdit()
		{
			control.EndEdit();
		}

		public void SelectAll()
		{
			// Commits any open edit before selecting every cell.
			control.EndEdit();
			control.SelectAll();
		}

	}
}
