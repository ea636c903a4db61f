/*
 * Holds the on/off state of ten custom service types under "CustomServiceType". FileItems keeps
 * the declaration order, while GuiItems moves the two racing types to the front. The indexer maps
 * an external id in 208–217 onto the same array.
 */
namespace HomePatrol_Sentinel
{
    public class pf_CustomServiceType : SntlDB_Node
    {
        public OnOffItem[] ServiceTypes;

        public pf_CustomServiceType(SntlDB_Node parent)
            : base(parent)
        {
            // Only "Custom 1" starts on, which is the one name IsDefaultValue reports as true.
            this.ServiceTypes = new OnOffItem[] {
                    new OnOffItem(this, "Custom 1",true),
                    new OnOffItem(this, "Custom 2", false),
                    new OnOffItem(this, "Custom 3", false),
                    new OnOffItem(this, "Custom 4", false),
                    new OnOffItem(this, "Custom 5", false),
                    new OnOffItem(this, "Custom 6", false),
                    new OnOffItem(this, "Custom 7", false),
                    new OnOffItem(this, "Custom 8", false),
                    new OnOffItem(this, "Racing Officials", false),
                    new OnOffItem(this, "Racing Teams", false), 
			};

            this.CommandTag = "CustomServiceType";
            this.FileItems = new ItemClass[this.ServiceTypes.Length];
            for (int i = 0; i < this.FileItems.Length; i++)
            {
                this.FileItems[i] = this.ServiceTypes[i];
            }

            // Holds the same ten objects as FileItems, reordered: entries 8 and 9 come first, then
            // 0 through 7.
            this.GuiItems = new ItemClass[ this.ServiceTypes.Length];
            this.GuiItems[0] = this.ServiceTypes[8];
            this.GuiItems[1] = this.ServiceTypes[9];
            this.GuiItems[2] = this.ServiceTypes[0];
            this.GuiItems[3] = this.ServiceTypes[1];
            this.GuiItems[4] = this.ServiceTypes[2];
            this.GuiItems[5] = this.ServiceTypes[3];
            this.GuiItems[6] = this.ServiceTypes[4];
            this.GuiItems[7] = this.ServiceTypes[5];
            this.GuiItems[8] = this.ServiceTypes[6];
            this.GuiItems[9] = this.ServiceTypes[7];
        }

        public bool this[int id]
        {
            get
            {
                // An id outside 208–217 gives an index outside the array. For example, 216 maps to
                // index 8, Racing Officials.
                int no = id - 208;  // offset. id 208-217
                return this.ServiceTypes[no].Value;
            }
        }

        /// <summary>
        /// Matches only the exact title "Custom 1". Every other name, including the other titles
        /// here, yields false.
        /// </summary>
        public static bool IsDefaultValue(string TagName)
        {
            if (TagName == "Custom 1")
            {
                return true;
            }
            return false;
        }
    }
}
