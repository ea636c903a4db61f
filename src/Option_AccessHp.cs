namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Options of one scanner access, chosen before the transfer starts and read by each database
    /// while it reads or writes the memory card.
    /// </summary>
    public class Option_AccessHp
    {
        public Option_AccessHp()
        {
        }
    }

    /// <summary>
    /// Options of a write to the scanner.
    /// </summary>
    public class Option_WriteToHp : Option_AccessHp
    {
        /// <summary>
        /// Copy the profile (profile.cfg and the avoid files) to the scanner.
        /// </summary>
        public bool WriteProfile;
        /// <summary>
        /// Copy the favorites lists marked for download to the scanner.
        /// </summary>
        public bool WriteFavorites;
        /// <summary>
        /// Erase the favorites lists on the scanner before writing.
        /// </summary>
        public bool EraseFavorites;
        /// <summary>
        /// Write the master database even when the scanner's copy is as new as the PC's.
        /// </summary>
        public bool ForecWriteHpdb;

        public Option_WriteToHp()
        {
            WriteProfile = true;
            WriteFavorites = true;
            EraseFavorites = false;
            ForecWriteHpdb = false;
        }
    }

    /// <summary>
    /// Options of a read from the scanner.
    /// </summary>
    public class Option_ReadFromHp : Option_AccessHp
    {
        public Option_ReadFromHp()
        {
        }
    }
}
