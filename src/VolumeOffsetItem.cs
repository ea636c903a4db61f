/*
 * Defines a Volume Offset list option with seven steps from -3 to +3 and no IsActive override of
 * its own.
 */
namespace HomePatrol_Sentinel
{
    #region VolumeOffsetItem
    public class VolumeOffsetItem : ListItem
    {
        public VolumeOffsetItem(SntlDB_Node owner) 
            : base(owner)
        {
            TitleName = "Volume Offset";
            // Counting from zero, index 3 is the fourth table entry, the "0", "0" step, so a new
            // item starts with no offset.
            DefaultIndex = 0x03;     // 0

            table = VolumeOffsetList.GetParameterTable();
        }
    }

    static class VolumeOffsetList
    {
        #region VolumeOffsetList

        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }

        /// <summary>
        /// The first string of each pair has no plus sign, while the second adds one for positive
        /// steps, as in "1", "+1".
        /// </summary>
        static ParameterTable[] table = 
        {
            new ParameterTable("-3", "-3"),
            new ParameterTable("-2", "-2"),
            new ParameterTable("-1", "-1"),
            new ParameterTable("0", "0"),
            new ParameterTable("1", "+1"),
            new ParameterTable("2", "+2"),
            new ParameterTable("3", "+3"),
        };
        #endregion
    }
    #endregion
}
