/*
 * Holds on/off switches for the preset service types under "ServiceType". FuncTagTable gives each
 * type a numeric id and a default. ServiceTypes follows the table's order, while FileItems is
 * ordered by id 1 to 37, with a shared dummy item for every id the table lacks. get_func_offset
 * turns an id into a table position, and both the constructor and the indexer use it.
 */
namespace HomePatrol_Sentinel
{
    public class pf_PresetServiceType : SntlDB_Node
    {
        public OnOffItem[] ServiceTypes;
        protected DummyItem DummyService;

        /// <summary>
        /// Ids are unique in the table. The ones missing from 1–37 are 5, 10, 18, 19, 27, 28, 35
        /// and 36. Only the four dispatch entries default to on.
        /// </summary>
        private static FuncTag[] FuncTagTable = new FuncTag[]
            {
                new FuncTag("Aircraft", 15, false),
                new FuncTag("Business", 17, false),
                new FuncTag("Corrections", 37, false),
                new FuncTag("Emergency Ops", 29, false), 
                new FuncTag("EMS Dispatch", 4, true),
                new FuncTag("EMS-Tac", 9, false),
                new FuncTag("EMS-Talk", 25, false),
                new FuncTag("Federal", 16, false),
                new FuncTag("Fire Dispatch", 3, true),
                new FuncTag("Fire-Tac", 8, false),
                new FuncTag("Fire-Talk", 24, false),
                new FuncTag("Ham", 13, false),
                new FuncTag("Hospital", 12, false),
                new FuncTag("Interop", 11, false),
                new FuncTag("Law Dispatch", 2, true),
                new FuncTag("Law Tac", 7, false),
                new FuncTag("Law Talk", 23, false),
                new FuncTag("Media", 31, false),
                new FuncTag("Military", 30, false),
                new FuncTag("Multi-Dispatch", 1, true),
                new FuncTag("Multi-Tac", 6, false),
                new FuncTag("Multi-Talk", 22, false),
                new FuncTag("Other", 21, false),
                new FuncTag("Public Works", 14, false),
                new FuncTag("Railroad", 20, false),
                new FuncTag("Schools", 32, false),
                new FuncTag("Security", 33, false),
                new FuncTag("Transportation", 26, false),
                new FuncTag("Utilities", 34, false),
            };

        public class FuncTag
        {
            public string Title;
            public int Id;
            public bool DefValue;
            public FuncTag(string Title, int Id, bool DefValue)
            {
                this.Title = Title;
                this.Id = Id;
                this.DefValue = DefValue;
            }
        };

        public pf_PresetServiceType(SntlDB_Node parent)
            : base(parent)
        {
            this.ServiceTypes = new OnOffItem[FuncTagTable.Length];
            int index = 0;
            foreach (FuncTag FuncTag in FuncTagTable)
            {
                this.ServiceTypes[index] = new OnOffItem(this, FuncTag.Title, FuncTag.DefValue);
                index++;
            }
            // One instance, created with an empty title and "Off", is shared by all eight missing
            // ids.
            this.DummyService = new DummyItem(this, "", "Off");


            this.CommandTag = "ServiceType";
            this.FileItems = new ItemClass[37];
            // Slot i holds id i+1. Slot 2 is id 3, found at table position 8 (Fire Dispatch),
            // while slot 4 is id 5, which is missing and gets DummyService.
            for (int id = 1, i = 0; i < this.FileItems.Length; i++)
            {
                index = this.get_func_offset(id);
                if (index >= 0)
                {
                    this.FileItems[i] = this.ServiceTypes[index];
                }
                else
                {
                    this.FileItems[i] = this.DummyService;
                }
                id += 1;
            }
        }

        public bool this[int id]
        {
            get
            {
                bool Ret = false;
                int index = this.get_func_offset(id);
                // An unknown id gives -1 and therefore returns false rather than throwing.
                if ((0 <= index) && (index < this.ServiceTypes.Length))
                {
                    Ret = this.ServiceTypes[index].Value;
                }
                return Ret;
            }
        }

        /// <summary>
        /// Searches the table in order and returns the position of the first entry with the id, or
        /// -1.
        /// </summary>
        private int get_func_offset(int id)
        {
            int ret = 0;
            foreach (FuncTag FuncTag in FuncTagTable)
            {
                if (FuncTag.Id == id)
                {
                    return ret;
                }
                ret++;
            }
            return -1;
        }

        /// <summary>
        /// Looks up by exact title. An unknown title returns false, the same as a type whose
        /// default is off.
        /// </summary>
        public static bool IsDefaultValue(string TagName)
        {
            foreach (FuncTag FuncTag in FuncTagTable)
            {
                if (FuncTag.Title == TagName)
                {
                    return FuncTag.DefValue;
                }
            }
            return false;
        }

    }
}
