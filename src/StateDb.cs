/*
 * Rebuilds a state and its children from file lines: ReadFile is called once per line, makes a
 * CountyDb for each CountyInfo line and an hpdbConventional or hpdbTrunk for each Conventional or
 * Trunk line, and forwards other system tags to the system made most recently. LastCounty and
 * LastSystem hold those latest nodes, so line order decides which parent a line joins.
 */
using System;
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    public class StateDb : HpDB_RootNode
    {
        internal NameTagItem ShortName;
        private CountyDb LastCounty;
        private hpdbSystem LastSystem;
        internal List<CountyDb> CountyList = new List<CountyDb>();
        public List<hpdbSystem> hpdbSystemList = new List<hpdbSystem>();

        public StateDb()
          : this(null)
        {
        }

        public StateDb(HpDB_Node parent)
          : base(parent)
        {
            ShortName = new NameTagItem(this);
            // LastCounty starts as a county outside CountyList; the first CountyInfo line replaces
            // it.
            LastCounty = new CountyDb(this);
            CommandTag = "StateInfo";
            NameTag.Title = "State Name";
            FileItems = new ItemClass[]
                        {
                            MyId,
                            ParentId,
                            NameTag,
                            ShortName,
                        };
            Sdbn_Level = SDBN_LEVEL.Root;
            EnableCopy = false;
            EnableRename = false;
            EnableAvoid = false;
            EnableAddFave = false;
            EnableRvAvoid = true;
        }

        public override void ReadFile(string CmdTag, IdItem MyId, IdItem ParentId, string[] Parameter)
        {
            // The base gets every line first; the loops below only add or feed child nodes.
            base. ReadFile(CmdTag, MyId, ParentId, Parameter);

            List<string> retList = GetFileItemTags();
            foreach (string tag in retList)
            {
                if (CmdTag == tag)
                {
                    switch (CmdTag)
                    {
                        case "CountyInfo":
                            // Added to the list before it reads its fields, so CountyList follows
                            // file order.
                            LastCounty = new CountyDb(this);
                            CountyList.Add(LastCounty);
                            LastCounty.ReadFile(CmdTag, MyId, ParentId, Parameter);
                            break;

                        default:
                            break;
                    }
                }
            }

            retList = hpdbConventional.GetFileItemTags();
            retList.AddRange(hpdbTrunk.GetFileItemTags());
            foreach (string tag in retList)
            {
                if (CmdTag == tag)
                {
                    switch (CmdTag)
                    {
                        case "Conventional":
                            LastSystem = new hpdbConventional(this);
                            hpdbSystemList.Add(LastSystem);
                            break;

                        case "Trunk":
                            LastSystem = new hpdbTrunk(this);
                            hpdbSystemList.Add(LastSystem);
                            break;

                        default:
                            break;
                    }

                    // A system line that comes before any Conventional or Trunk line has no system
                    // to go to and is dropped.
                    if (LastSystem == null)
                    {
                        break;
                    }

                    LastSystem.ReadFile(tag, MyId, ParentId, Parameter);

                    // Stops at the first matching tag, so a line is forwarded at most once.
                    break;
                }
            }
        }

        public static List<string> GetFileItemTags()
        {
            List<string> retList = CountyDb.GetFileItemTags();
            retList.Add("StateInfo");
            return retList;
        }

        public string FileName
        {
            get
            {
                // D6 pads the id to six digits, e.g. id 42 gives s_000042.
                String retStr = "s_" + this.MyId.Value.ToString("D6");
                return (retStr);
            }
        }
    }
}
