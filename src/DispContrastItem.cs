namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Display contrast, from 1 to 15.
    /// </summary>
    public class DispContrastItem : NumericalItem
    {
        public DispContrastItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Contrast";
            MinValue = 1;
            MaxValue = 15;
            Default = 8;
            // A new item starts at the default, 8, inside the 1 to 15 range.
            value = Default;
        }
    }
}
