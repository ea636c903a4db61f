using System.Collections.Generic;


using System.Windows.Forms;


namespace HomePatrol_Sentinel
{
	public enum BandType_Mot { Standard, Splinter, Custom }

	public class fle_bandplan_motorola
	{
		/// <summary>
		/// The same fixed 32-byte record appears in fle_bandplan_motorola_bandlist.
		/// </summary>
		byte[] recordUnused = new byte[32] {
            0x00,0x00,0x03,0x3E, 0x00,0x00,0x00,0x02, 0x00,0x00,0x84,0x26, 0x00,0x00,0x4C,0x4B,
            0x00,0x00,0x00,0x00, 0x00,0x00,0x00,0x00, 0x00,0x00,0x00,0x00, 0x00,0x00,0x00,0x00};
		/// <summary>
		/// List of Band Plan with fixed slot type (Non splinter)
		/// </summary>
		public List<fle_bandplan_motorola> Banks_Standard = new List<fle_bandplan_motorola>();
		/// <summary>
		/// List of Band Plan with none fixed slot type (Splinter CHs are available).
		/// </summary>
		public List<fle_bandplan_motorola> Banks_Splinter = new List<fle_bandplan_motorola>();
		/// <summary>
		/// List of Band Plan with User definable slot type
		/// </summary>
		public List<fle_bandplan_motorola> Banks_Custom = new List<fle_bandplan_motorola>();
	}
}
