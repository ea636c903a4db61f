/*
 * A county entry under a state, made by StateDb for each CountyInfo line, with id, parent id and
 * name as its columns and the editing actions turned off.
 */
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    public class CountyDb : HpDB_Node
    {
        public CountyDb(HpDB_Node parent)
          : base(parent)
        {
            CommandTag = "CountyInfo";
            NameTag.Title = "County Name";
            FileItems = new ItemClass[]
                        {
                            MyId,
                            ParentId,
                            NameTag,
                        };
            EnableCopy = false;
            EnableRename = false;
            EnableAvoid = false;
            EnableAddFave = false;
        }

        /// <summary>
        /// Builds a new list on every call, since StateDb adds its own tag to the list it gets
        /// back.
        /// </summary>
        public static List<string> GetFileItemTags()
        {
            List<string> retList = new List<string>();
            retList.Add("CountyInfo");
            return retList;
        }
    }
}
