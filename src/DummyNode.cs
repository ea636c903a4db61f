/*
 * A placeholder node that shows a caller-given title and name; its command tag is empty and its
 * file read and write do nothing, so it lives only in memory.
 */
using System.IO;
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    public class DummyNode : HpDB_Node
    {
        public DummyNode(HpDB_Node parent, string title, string name)
          : base(parent)
        {
            CommandTag = "";
            NameTag.Title = title;
            NameTag.FromHpdb(name);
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

        public override void ReadFile(string CmdTag, IdItem MyId, IdItem ParentId, string[] Parameter)
        {
        }

        public override void WriteFile(StreamWriter hFile)
        {
        }

        /// <summary>
        /// Returns null, so this node adds no tags to match.
        /// </summary>
        public static List<string> GetFileItemTags()
        {
            return null;
        }
    }
}
