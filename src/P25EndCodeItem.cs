/*
 * A list item for the End Code setting with three fixed choices: Analog, Analog+Digital and
 * Ignore. It defaults to index 0, Analog, and is active only when the owning system's type is
 * Motorola.
 */
namespace HomePatrol_Sentinel
{
    public class EndCodeItem : ListItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="owner">owner node (Ref in hpdbSystem class)</param>
        public EndCodeItem(SntlDB_Node owner)
            : base(owner)
        {
            this.TitleName = "End Code";
            this.DefaultIndex = 0;
            this.table = EndCodeList.GetParameterTable();
        }

        /// <summary>
        /// The owner must be an hpdbSystem, because any other node type makes the cast yield null.
        /// </summary>
        public override bool IsActive()
        {
            hpdbSystem hpdb_system = (this.owner as hpdbSystem);
            return hpdb_system.SystemType.IsMotorola(); 
        }
    }

    /// <summary>
    /// ENDCODEを管理するクラス
    /// </summary>
    internal static class EndCodeList
    {
        /// <summary>
        /// ListテーブルのPropertyを外部に提供
        /// </summary>
        /// <returns>End Codeの一覧テーブル</returns>
        public static ParameterTable[] GetParameterTable()
        {
            return table;
        }

        /// <summary>
        /// A static array created with the class and returned as-is on every call, so all items
        /// share it.
        /// </summary>
        private static ParameterTable[] table =
        { 
            new ParameterTable("Analog", "Analog"),
            new ParameterTable("Analog+Digital", "Analog+Digital"),
            new ParameterTable("Ignore", "Ignore")
        };
    }
}
