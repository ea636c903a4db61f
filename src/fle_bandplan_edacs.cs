/*
 * Holds an EDACS band plan's band type and the file data object that owns it, both set by the
 * constructor and exposed as public fields.
 */
namespace HomePatrol_Sentinel
{
    public enum BandType_Edacs { Wide, Narrow }

    public class fle_bandplan_edacs
    {
        /// <summary>
        /// option_tag header size
        /// </summary>
        public static int OPTION_HEADER_SIZE = 64;

        public BandType_Edacs BandType;
		public fle_FileData_Base ownerFile;


		#region Constractor & OVERRIDE method

		public fle_bandplan_edacs(BandType_Edacs _BandType, fle_FileData_Base _ownerFile)
		{
			ownerFile = _ownerFile;
			BandType = _BandType;
		}

		#endregion
	}
}
