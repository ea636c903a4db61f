namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Folder names of the model: the user's folder on the PC, the shared data folder on the PC,
    /// and the root folder on the scanner's memory card.
    /// </summary>
    public static class Model
    {
        public const string pcRoot = "HomePatrol";
        public const string pcPreset = "HomePatrol";
        public const string sdRoot = "BCDx36HP";
    }
}
