/*
 * Wraps an alert tone and an alert volume, each picked from a fixed list, into one button cell.
 * The combined value moves as text in three ways: as a display form such as "Tone=3 / Volume=Auto"
 * (or just "Off"), as a tab-separated database form holding both database strings, and through a
 * dialog that returns the display form when confirmed. Sorting puts missing and inactive items
 * first, then orders by tone and then by volume.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace HomePatrol_Sentinel
{
    //==========================================================================
    // Scan Alert option
    //==========================================================================
    public class AlertToneOptionItem : ButtonCellItem
    {
        /// <summary>
        /// Holds the tone choice; when its text is "Off" the whole item shows as off.
        /// </summary>
        public AlertToneItem AlertTone;
        public AlertVolumeItem AlertVolume;

        public AlertToneOptionItem(SntlDB_Node owner)
            : base(owner)
        {
            ItemType = ItemType.Button;
            this.TitleName = "Alert Tone";
            this.DefaultIndex = 0;
            AlertTone = new AlertToneItem(owner);
            AlertVolume = new AlertVolumeItem(owner);
        }

        //=========================================================================
        // Conversion Interface
        //=========================================================================
        public override String ToString()
        {
            String sz = AlertTone.ToString();
            // When the tone is "Off" the volume is left out of the text, though the child still
            // keeps whatever volume it had.
            if (sz != "Off")
            {
                sz = "Tone=" + sz + " / Volume=" + AlertVolume.ToString();
            }
            return sz;
        }

        public override String ToGuiString()
        {
            return this.ToString();
        }

        public override String ToHpdbString()
        {
            // The database form is the tone, then the volume, joined by one tab, e.g. "3\tAuto";
            // FromHpdb splits it back in the same order.
            string sz = AlertTone.ToHpdbString() + "\t" + AlertVolume.ToHpdbString();
            return sz;
        }

        public override void FromHpdb(String sz)
        {
            string[] p = sz.Split('\t');

            // With fewer than two tab fields (no tab at all, or empty input) neither child is
            // changed.
            if (p.Length >= 2)
            {
                AlertTone.FromHpdb(p[0]);
                AlertVolume.FromHpdb(p[1]);
            }
        }

        public override bool FromGui(String sz)
        {
            // Empty or null input is accepted and changes nothing.
            if (String.IsNullOrEmpty(sz))
                return true;

            bool bResult = false;
            // Spaces are dropped before splitting, so "Tone=3 / Volume=Auto" becomes
            // "Tone=3/Volume=Auto" and splits into Tone, 3, Volume, Auto; index 1 is the tone and
            // index 3 the volume.
            var sz2 = sz.Replace(" ", "");
            string[] p = sz2.Split('=', '/');

            // The single word Off only sets the tone, and the volume keeps its current value.
            if (p[0] == "Off")
            {
                AlertTone.FromGui(p[0]);
                return true;
            }

            if (p.Length >= 2)
            {
                // The volume is read only when the tone was accepted; "Tone=3" splits into two
                // parts, sets the tone and returns true without touching the volume.
                if ((bResult = AlertTone.FromGui(p[1])) != false)
                {
                    if (p.Length >= 4)
                    {
                        bResult = AlertVolume.FromGui(p[3]);
                    }
                }
            }
            // Returns false when there is no '=' part or the tone or volume text is refused; a
            // refused volume still leaves the new tone set.
            return bResult;
        }

        //==============================================================
        // Virtual Interface
        //==============================================================
        public override int GetWidth()
        {
            return 15;
        }

        /// <summary>
        /// Unlike FromGui, spaces are not removed here. Every path returns true, but a string with
        /// a tone part is still fed to the children's FromGui, so checking the text also stores it.
        /// </summary>
        public override bool IsValidated(String data)
        {
            if (String.IsNullOrEmpty(data))
                return true;

            bool bResult = false;
            string[] p = data.Split('=', '/');
            var size = p.Length;

            if (p[0] == "Off")
            {
            }
            else if (size >= 2)
            {
                if ((bResult = AlertTone.FromGui(p[1])) != false)
                {
                    if (size >= 4)
                    {
                        AlertVolume.FromGui(p[3]);
                    }
                }
            }
            return true;
        }

        public override String dialogbox(String sz)
        {
            // The dialog is given this item itself; on OK the display form is rebuilt from the
            // children, and on any other result null is returned.
            AlertOptionDialogbox Dialog = new AlertOptionDialogbox(this);
            if (Dialog.ShowDialog() == DialogResult.OK)
            {
                return this.ToString();
            }
            return null;
        }

        public override int Compare(ItemClass y)
        {
            return Compare(this, y as AlertToneOptionItem);
        }
        //==============================================================
        // Specifics
        //==============================================================
        public static int Compare(AlertToneOptionItem x, AlertToneOptionItem y)
        {
            if (x == null && y == null)
                return 0;
            if (x == null)
                return -1;
            if (y == null)
                return 1;

            bool bActive = x.IsActive();
            bool b1Active = y.IsActive();

            if (!bActive && !b1Active)
                return 0;
            if (!bActive)
                return -1;
            if (!b1Active)
                return 1;

            int result = x.AlertTone.Compare(y.AlertTone);
            if (result == 0)
            {
                result = x.AlertVolume.Compare(y.AlertVolume);
            }
            return result;
        }
    }

    public class AlertToneItem : ListItem
    {
        public AlertToneItem(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "Alert Tone";
            this.DefaultIndex = 0;
            // Every tone item uses the same static table array.
            table = AlertToneList.GetParameterTable();
        }
    }
    /// <summary>
    /// Ten tone choices: Off first (the default index 0), then 1 to 9, each using the same text for
    /// the database and the display.
    /// </summary>
    internal static class AlertToneList
    {
        private static ParameterTable[] table =
        {
            new ParameterTable("Off", "Off"), 
            new ParameterTable("1", "1"), 
            new ParameterTable("2", "2"), 
            new ParameterTable("3", "3"),
            new ParameterTable("4", "4"), 
            new ParameterTable("5", "5"),
            new ParameterTable("6", "6"), 
            new ParameterTable("7", "7"),
            new ParameterTable("8", "8"), 
            new ParameterTable("9", "9"),
        };
        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
    }

    public class AlertVolumeItem : ListItem
    {
        public AlertVolumeItem(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "Alert Volume";
            this.DefaultIndex = 0;
            table = AlertVolumeList.GetParameterTable();
        }
    }
    /// <summary>
    /// Sixteen volume choices: Auto first (the default index 0), then 1 to 15, each using one text
    /// for both the database and the display.
    /// </summary>
    internal static class AlertVolumeList
    {
        private static ParameterTable[] table =
        {
            new ParameterTable("Auto", "Auto"), 
            new ParameterTable("1", "1"), 
            new ParameterTable("2", "2"), 
            new ParameterTable("3", "3"),
            new ParameterTable("4", "4"), 
            new ParameterTable("5", "5"),
            new ParameterTable("6", "6"), 
            new ParameterTable("7", "7"),
            new ParameterTable("8", "8"), 
            new ParameterTable("9", "9"),
            new ParameterTable("10", "10"), 
            new ParameterTable("11", "11"),
            new ParameterTable("12", "12"), 
            new ParameterTable("13", "13"),
            new ParameterTable("14", "14"), 
            new ParameterTable("15", "15"),
        };
        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }
    }
}
