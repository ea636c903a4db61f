/*
 * A scope node whose file columns would be its id, parent id and name; reading and writing are
 * overridden to do nothing, and copy, rename, avoid and favorite actions are all turned off.
 */
using System.IO;
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    public class AreaScope : HpDB_Node
    {
        public List<StateDb>
        StateList = new List<StateDb>();

        public AreaScope(HpDB_Node parent, string name)
          : base(parent)
        {
            CommandTag = "AreaScope";
            NameTag.Title = "Scope Name";
            FileItems = new ItemClass[]
                        {
                            MyId,
                            ParentId,
                            NameTag,
                        };
            NameTag.FromHpdb(name);
            EnableCopy = false;
            EnableRename = false;
            EnableAvoid = false;
            EnableAddFave = false;
        }

        public override void ReadFile(string CmdTag, IdItem MyId, IdItem ParentId, string[] Parameter)
        {
        }

        public override void WriteFile(StreamWriter hFile)
        {
        }

        /// <summary>
        /// Returns null rather than an empty list, so this node gives callers no tags to match.
        /// </summary>
        public static List<string> GetFileItemTags()
        {
            return null;
        }

    }
}
