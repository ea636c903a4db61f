/*
 * Keeps the raw fields of LM and LM_Frequency lines and writes them back as one tab-separated
 * line.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    public class LocateMeDb : HpDB_Node
    {
        public List<string> StoreData = new List<string>();

        public LocateMeDb()
          : this(null)
        {
        }

        public LocateMeDb(HpDB_Node parent)
          : base(parent)
        {
            CommandTag = "LM";
        }

        public override void ReadFile(string CmdTag, IdItem MyId, IdItem ParentId, string[] Parameter)
        {
            // Other tags are ignored; the fields of every accepted line go into one list, so
            // several lines read in are written out as one.
            if ((CmdTag == CommandTag) || (CmdTag == "LM_Frequency"))
            {
                foreach (string para in Parameter)
                {
                    StoreData.Add(para);
                }
            }
        }

        public override void WriteFile(StreamWriter hFile)
        {
            StringBuilder sb = new StringBuilder();

            foreach (string data in StoreData)
            {
                sb.Append(data + '\x0009');
            }

            // TrimEnd removes the last tab and also any empty trailing fields, e.g. fields a, b
            // and an empty one are written as a, tab, b.
            hFile.WriteLine(sb.ToString().TrimEnd('\x0009'));
        }

        public static List<string> GetFileItemTags()
        {
            List<string> retList = new List<string>();
            retList.Add("LM");
            retList.Add("LM_Frequency");
            return retList;
        }
    }
}
