/*
 * Keeps a list of Motorola band plans, Banks, which starts empty, together with a fixed 32-byte
 * record.
 */
using System.Collections.Generic;


using System.Windows.Forms;


namespace HomePatrol_Sentinel
{
    internal class fle_bandplan_motorola_bandlist
    {
        byte[] recordUnused = new byte[32] {
            0x00,0x00,0x03,0x3E, 0x00,0x00,0x00,0x02, 0x00,0x00,0x84,0x26, 0x00,0x00,0x4C,0x4B,
            0x00,0x00,0x00,0x00, 0x00,0x00,0x00,0x00, 0x00,0x00,0x00,0x00, 0x00,0x00,0x00,0x00};

		public List<fle_bandplan_motorola> Banks = new List<fle_bandplan_motorola>();
    }
}
