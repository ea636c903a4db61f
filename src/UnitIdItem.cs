namespace HomePatrol_Sentinel
{
    /// <summary>
    /// A radio unit ID, a decimal number from 1 to 16777215.
    /// </summary>
    public class UnitIdItem : NumericalItem
    {
        public UnitIdItem(SntlDB_Node owner)
            : base(owner)
        {
            TitleName = "Unit ID";
            MinValue = 1;
            MaxValue = 16777215;
            Default = 1;
            value = Default;
        }
    }
}
