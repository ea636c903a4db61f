/*
 * Holds a trunk's fleet map as eight block items written as one record: the owner's ID followed by
 * the eight blocks. The record is skipped on save when every block reads "0", and AppendFavorite
 * copies the blocks into a new fleet map on a favorites trunk by text round-trip.
 */
namespace HomePatrol_Sentinel
{
    /// <summary>
    /// FavoriteDB FleetMap
    /// </summary>
    public class hpdbFleetMap : HpDB_Node
    {
        /// <summary>
        /// FleetMap
        /// </summary>
        public FleetMapBlockItem[] Block = new FleetMapBlockItem[8];

        /// <summary>
        /// The Constructer
        /// </summary>
        /// <param name="parent">Parent Node</param>
        public hpdbFleetMap(HpDB_Node parent) : base(parent)
        {
            Initialize();
        }
        public hpdbFleetMap()
        {
            Initialize();
        }
        /// <summary>
        /// Initialize
        /// </summary>
        public void Initialize()
        {
            CommandTag = "FleetMap";

            FileItems = new ItemClass[1+Block.Length];

            // The ID item comes from the parent, so Parent must already be set to an HpDB_Node
            // when Initialize runs.
            MyId = ((HpDB_Node)Parent).MyId;
            FileItems[0] = MyId;

            for (int a = 0; a < Block.Length; a++)
            {
                Block[a] = new FleetMapBlockItem(Parent,a);
                FileItems[a + 1] = Block[a];
            }
        }
        /// <summary>
        /// Write to file
        /// </summary>
        /// <param name="hFile">File StreamWriter</param>
        public override void WriteFile(System.IO.StreamWriter hFile)
        {
            bool flagDataIsFilled = false;
            foreach (FleetMapBlockItem item in Block)
            {
                // For example, eight blocks of "0" write nothing, while a single non-zero block
                // writes the whole record.
                if (item.ToHpdbString() != "0")
                {
                    flagDataIsFilled = true;
                    break;
                }
            }
            // Check whether to data is blank.
            if (flagDataIsFilled)
            {
                base.WriteFile(hFile);
            }
        }
        /// <summary>
        /// Copy to FavoritesRoot
        /// </summary>
        /// <param name="FaveSystem">Favorites Trunk</param>
        public void AppendFavorite(flTrunk FaveSystem)
        {
            // Replaces any fleet map already on the trunk rather than merging into it.
            FaveSystem.hpdbFleetMap = new hpdbFleetMap(FaveSystem);
            for (int j = 0; j < Block.Length; j++)
            {
                FaveSystem.hpdbFleetMap.Block[j].FromHpdb(this.Block[j].ToHpdbString());
            }
        }
    }
}
