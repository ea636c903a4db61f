/*
 * Keeps a trunk's list of avoided TGIDs and stores it as AvoidTgids records of sixteen TGIDs each.
 * ReadFile turns each non-empty field of a record into a TGID marked avoided and appends it;
 * WriteFile first drops entries no longer avoided, then splits the rest into sixteen-wide records.
 * ImportTo merges a group's TGIDs into a favorites trunk's lockout group, skipping ones already
 * present by comparing their text.
 */
using System;
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Lockout Group
    /// </summary>
    public class hpdbLGroup : hpdbDepartment
    {
        public hpdbLGroup() : this(null) { }


        /// <summary>
        /// Lockout list
        /// </summary>
        public List<hpdbTgid> TgidList = new List<hpdbTgid>();

        /// <summary>
        /// The Constructer
        /// </summary>
        /// <param name="parent">Parent Node</param>
        public hpdbLGroup(HpDB_Node parent) : base(parent)
        {
            CommandTag = "AvoidTgids";
            NameTag.FromHpdb("Unknown");
            // The group itself starts with Avoid set to On.
            Avoid.FromHpdb("On");
            MyId.IdType = ID_TYPE.LGroupId;
        }
        public override int NumberOfChannels
        {
            get
            {
                return TgidList.Count;
            }
        }
        /// <summary>
        /// Reads file item
        /// </summary>
        /// <param name="CmdTag">Command Tag</param>
        /// <param name="MyId">Department ID</param>
        /// <param name="Parameter">Parameters</param>
        public override void ReadFile(String CmdTag, IdItem MyId, IdItem ParentId, string[] Parameter)
        {
            // Fields 0 and 1 are skipped; each later non-empty field becomes one TGID, so one
            // record adds up to 16 entries and further records keep appending.
            for (int i = 2; i < Parameter.Length; i++)
            {
                if (!string.IsNullOrEmpty(Parameter[i]))
                {
                    hpdbTgid item = new hpdbTgid(this);
                    item.Tgid.FromHpdb(Parameter[i]);
                    item.Avoid.FromHpdb("On");
                    TgidList.Add(item);
                }
            }
        }
        /// <summary>
        /// Writes file items
        /// </summary>
        /// <param name="hFile">File StreamWriter</param>
        public override void WriteFile(System.IO.StreamWriter hFile)
        {
            // The removal changes TgidList itself, so un-avoided TGIDs are gone from memory after
            // a save, not only from the file.
            RemoveUnavoidChannels();
            // Rounds up: 20 TGIDs give 2 records, the first with 16 and the second with 4 followed
            // by 12 Reserve fields; an empty list writes no record at all.
            int count = (TgidList.Count + 16 - 1) / 16;
            List<ItemClass> Data = new List<ItemClass>();
            for (int i = 0; i < count; i++)
            {
                Data.Clear();
                // Each record starts with one Reserve field ahead of the sixteen TGID slots.
                Data.Add(Reserve);
                for (int j = 0; j < 16; j++)
                {
                    if (TgidList.Count > (i * 16) + j)
                    {
                        Data.Add(TgidList[(i * 16) + j].Tgid);
                    }
                    else
                    {
                        Data.Add(Reserve);
                    }
                }
                // FileItems is replaced for each record just before base.WriteFile, which writes
                // whatever array is set at that moment.
                FileItems = Data.ToArray();
                base.WriteFile(hFile);
            }
        }
        /// <summary>
        /// Remove unavoid channels
        /// </summary>
        void RemoveUnavoidChannels()
        {
            // Candidates are gathered first because removing from TgidList inside its own foreach
            // would throw InvalidOperationException.
            List<hpdbTgid> unavoidChannels = new List<hpdbTgid>();
            foreach (hpdbTgid tgid in TgidList)
            {
                if (tgid.Avoid.Value == false)
                {
                    unavoidChannels.Add(tgid);
                }
            }
            foreach (hpdbTgid tgid in unavoidChannels)
            {
                TgidList.Remove(tgid);
            }
        }
        /// <summary>
        /// Gets file item tag
        /// </summary>
        /// <returns>File Item Tag</returns>
        public static List<string> GetFileItemTags()
        {
            List<string> tags = new List<string>();
            tags.Add("AvoidTgids");
            return tags;
        }

        /// <summary>
        /// Reads from the hpdbLGroup argument, not from this instance, and adds to
        /// FaveSystem.LGroup.
        /// </summary>
        public void ImportTo(flTrunk FaveSystem, hpdbLGroup hpdbLGroup)
        {
            hpdbLGroup FaveDept = FaveSystem.LGroup;
            foreach (hpdbTgid tgid in hpdbLGroup.TgidList)
            {
                if (FaveDept.IsExist(tgid) == false)
                {
                    flTgid FaveChannel = new flTgid(hpdbLGroup);
                    FaveChannel = new flTgid(FaveDept);
                    // Values are copied as text, and each added channel is marked Modified.
                    FaveChannel.Tgid.FromHpdb(tgid.Tgid.ToHpdbString());
                    FaveChannel.Avoid.FromHpdb(tgid.Avoid.ToHpdbString());
                    FaveChannel.Modified = true;
                    FaveDept.TgidList.Add(FaveChannel);
                }
            }
        }

        private bool IsExist(hpdbTgid hpdbTgid)
        {
            // Matching compares Tgid.ToString() text, not node identity.
            string id = hpdbTgid.Tgid.ToString();
            foreach (hpdbTgid tgid in TgidList)
            {
                string fid = (tgid as hpdbTgid).Tgid.ToString();
                if (id == fid)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
