/*
 * Base editor tab whose Title reads and writes the tab text, with empty SetToControl and
 * GetFormControl hooks for derived pages.
 */
using System.Windows.Forms;

namespace HomePatrol_Sentinel {
    public class fle_GuiTabPage : TabPage {
        public virtual string Title {
            set { this.Text = value; }
            get { return this.Text; }
        }

        public virtual void SetToControl() {
        }
        public virtual void GetFormControl() {
        }
        public override void Refresh() {
            base.Refresh();
        }
    }
}
