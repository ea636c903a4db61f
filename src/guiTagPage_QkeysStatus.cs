/*
 * Tab page showing 100 quick-key check boxes, numbered 00 to 99. It holds references to the
 * caller's status list and favorites lists; SetToControl builds the boxes from QKeysList and
 * GetFormControl writes changed states back. Hovering over or entering a box shows the sorted
 * names of favorites lists using that key, and the context menu checks or clears all boxes.
 * SetToControl must run before GetFormControl or the menu handlers, since the box array is empty
 * until then.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
	internal partial class guiTagPage_QkeysStatus: fle_GuiTabPage
    {
		/// <summary>
		/// Filled by SetToControl so that index i holds the box for key i; until then every element
		/// is null.
		/// </summary>
		CheckBox[] q_keys_status = new CheckBox[100];

		public List<pf_FaveList> FavLists; 
		public List<QuickKeyStatusItem> QKeysList;

		#region Constractor & OVERRIDE method



		/// <summary>
		/// Constractor: make form portion and copy classes' pointers
		/// </summary>
		public guiTagPage_QkeysStatus(List<QuickKeyStatusItem> QKeysList ,List<pf_FaveList> FavLists)
		{
			this.QKeysList = QKeysList;
			this.FavLists = FavLists;
			InitializeComponent();

			// Add panel to Tab Page
			this.Controls.Add(this.panel1);
		}



		/// Loading region
		/// <summary>Push data to form control.</summary>
		public override void SetToControl()
		{
			// QKeysList must hold at least 100 items. Boxes go ten per row: key 37 gives iy 3 and
			// ix 7, placed at (388, 92).
			for (int i = 0; i < 100; i++)
			{
				int iy = i / 10;
				int ix = i - (iy * 10);
				CheckBox checkBox_x = new CheckBox();
				checkBox_x.AutoSize = true;
				checkBox_x.Location = new System.Drawing.Point(ix * 54 + 10, iy * 24 + 20);
				checkBox_x.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
				checkBox_x.Size = new System.Drawing.Size(59, 20);
				checkBox_x.TabIndex = i;
				// The "d02" format pads to two digits, giving "07" for key 7; the hover handler
				// parses this text back into the key number.
				checkBox_x.Text = i.ToString("d02");
				checkBox_x.UseVisualStyleBackColor = true;
				checkBox_x.MouseHover += new EventHandler(checkBox_x_MouseHover);
				checkBox_x.Enter += new EventHandler(checkBox_x_MouseHover);
				checkBox_x.Checked = QKeysList[i].Value;
				this.groupBox_QKey_Status.Controls.Add(checkBox_x);
 				this .q_keys_status[i] = checkBox_x;
			}
		}

		// Gettimg region
		/// <summary>Pull data from form control.</summary>
		public override void GetFormControl()
		{
			for (int i = 0; i < q_keys_status.Length; i++)
				if (QKeysList[i].Value != q_keys_status[i].Checked)
				{
					QKeysList[i].Value = q_keys_status[i].Checked;
					// Only items whose value changed flag their owner as modified, so unchanged
					// lists stay unmodified.
					QKeysList[i].owner.Modified = true;
				}
		}
		#endregion


		#region Event Handler

        private void checkBox_x_MouseHover(Object sender, System.EventArgs e)
        {
            CheckBox clickedBox = sender as CheckBox;
			int Qkey = int.Parse(clickedBox.Text);
            List<string> list = Listup(Qkey);
            listBox_Systems.Items.Clear();
            listBox_Systems.Items.AddRange(list.ToArray());
            groupBox_Systems.Text = "Favorites Lists assigned to Quick key " + Qkey + ": ";
        }

        private List<string> Listup(int q_key)
        {
            List<string> list = new List<string>();

            foreach (pf_FaveList q_FaveList in FavLists)
			{
				if (q_FaveList.QuickKey.KeyValue == q_key)
				{
					list.Add(q_FaveList.UserName.ToString());
					continue;
				}
			}

            // sort out
			list.Sort();

            return list;
        }

		private void setAllOnToolStripMenuItem_Click(object sender, EventArgs e)
		{
			foreach (var tempCheckbox in q_keys_status)
				tempCheckbox.Checked = true;
		}

		private void setAllOffToolStripMenuItem_Click(object sender, EventArgs e)
		{
			foreach (var tempCheckbox in q_keys_status)
				tempCheckbox.Checked = false;
		}
		#endregion
	}
}
