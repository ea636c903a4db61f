namespace HomePatrol_Sentinel
{
    /// <summary>
    /// File format versions: the one written into each file header, and the oldest one read.
    /// </summary>
    public static class define
    {
        public static decimal FileFormatVersion(SntlFileType type)
        {
            return 1.00m;
        }

        public static decimal RequireFormatVersion(SntlFileType type)
        {
            return 1.00m;
        }
    }
}
