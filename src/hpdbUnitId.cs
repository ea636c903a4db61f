/*
 * Models a trunk's unit ID group and its unit IDs. hpdbUGroup writes no record of its own: its
 * FileItems is empty, ReadFile turns each UnitIds line into a new hpdbUnitId, and WriteFile
 * delegates to each child in list order. hpdbUnitId defines the record layout through FileItems
 * and copies itself into a favorites group by pairing file items by position. Both types switch
 * off all of the edit and favorite action flags they set, and their CreateFavorites build a fresh
 * parameterless instance attached to the given parent.
 */
using System;
using System.IO;
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Unit ID Group
    /// </summary>
    public class hpdbUGroup : hpdbDepartment
    {
        public hpdbUGroup() : this(null) { }
        /// <summary>
        /// Unit ID list
        /// </summary>
        public List<hpdbUnitId> UnitIdList = new List<hpdbUnitId>();
        /// <summary>
        /// The Constructer
        /// </summary>
        /// <param name="parent">Parent Node</param>
        public hpdbUGroup(HpDB_Node parent) : base(parent)
        {
            CommandTag = "UnitIds";
            NameTag.Title = "Department/Site Name";
            NameTag.SetEditorTitle("Unit ID Name");
            GroupType.Type  = GroupTypes.UGroup;
            MyId.IdType = ID_TYPE.UGroupId;
            NameTag.FromHpdb("Unit IDs");
            Title = null;
            EnableCopy = false;
            EnableRename = false;
            EnableAddFave = false;
            EnableDelFave = false;
            EnableAvoid = false;
            EnableRvAvoid = false;
            EnableDlFave = false;
            EnableEditFave = false;
            EnableRnameChannel = false;
        }
        internal override ItemClass[] FileItems
        {
            get
            {
                // An empty array means the group contributes no fields itself; its data lives only
                // in the child unit IDs.
                return new ItemClass[] { };
            }
        }
        public override int NumberOfChannels
        {
            get
            {
                return UnitIdList.Count;
            }
        }
        /// <summary>
        /// Reads file item
        /// </summary>
        /// <param name="CmdTag">Command Tag</param>
        /// <param name="MyId">Department ID</param>
        /// <param name="Parameter">Parameters</param>
        public override void ReadFile(String CmdTag, IdItem MyId,IdItem ParentId, string[] Parameter)
        {
            // Each UnitIds line becomes a separate child, so N lines give N entries in UnitIdList;
            // other tags are ignored.
            if (CmdTag == "UnitIds")
            {
                hpdbUnitId unitid = new hpdbUnitId(this);
                unitid.ReadFile(CmdTag, MyId,ParentId, Parameter);
                UnitIdList.Add(unitid);
            }
        }
        /// <summary>
        /// Writes file items
        /// </summary>
        /// <param name="hFile">File StreamWriter</param>
        public override void WriteFile(StreamWriter hFile)
        {
            // One record per unit ID in list order; an empty list writes nothing.
            foreach (hpdbUnitId unitid in UnitIdList)
            {
                unitid.WriteFile(hFile);
            }
        }
        /// <summary>
        /// Reads avoid file items
        /// </summary>
        /// <param name="CmdTag">Command Tag</param>
        /// <param name="Parameter">Parameters</param>
        public override void LoadAvoidFile(String CmdTag, List<String> Parameter)
        {
            // no avoid files
        }
        /// <summary>
        /// Writes avoid file items
        /// </summary>
        /// <param name="hFile">File StreamWriter</param>
        public override void WriteAvoidFile(StreamWriter hFile)
        {
            // no avoid files
        }
        /// <summary>
        /// Gets file item tag
        /// </summary>
        /// <returns>File Item Tag</returns>
        public static List<string> GetFileItemTags()
        {
            List<string> tags = new List<string>();
            tags.Add("UnitIds");
            return tags;
        }
        /// <summary>
        /// Copy to Favorites Item
        /// </summary>
        /// <param name="FaveSystem">Favorites Trunk</param>
        /// <param name="hpdbUintIds">Unit ID Group</param>
        public void AppendFavorite(flTrunk FaveSystem,hpdbUGroup hpdbUintIds)
        {

            // Appends the unit IDs of the hpdbUintIds argument to the trunk's existing group
            // without checking for duplicates, so calling it twice adds the same IDs twice.
            hpdbUGroup FaveDept = FaveSystem.UGroup;
            foreach (hpdbUnitId unitid in hpdbUintIds.UnitIdList)
            {
                unitid.AppendFavorite(FaveDept, unitid);
            }
        }
        public override SntlDB_Node CreateFavorites(SntlDB_Node Parent)
        {
            // Starts from a default group and only attaches the parent; no unit IDs are copied.
            hpdbUGroup NewFave = new hpdbUGroup();
            NewFave.Parent = Parent;
            return NewFave;
        }
    }
    /// <summary>
    /// Unit ID
    /// </summary>
    public class hpdbUnitId : HpDB_Node
    {
        public UnitIdItem UnitId;
        public AlertToneItem AlertTone;
        public AlertVolumeItem AlertVolume;
        public AlertToneOptionItem AlertToneOption;
        public AlertLightOptionItem AlertLightOption;
        public hpdbUnitId() : this(null) { }

        /// <summary>
        /// The Constructer
        /// </summary>
        /// <param name="parent">Parent Node</param>
        public hpdbUnitId(HpDB_Node parent) : base(parent)
        {
            UnitId = new UnitIdItem(this);
            AlertToneOption = new AlertToneOptionItem(this);
            AlertLightOption = new AlertLightOptionItem(this);
            CommandTag = "UnitIds";
            NameTag.Title = "Unit ID Name";
            MyId.IdType = ID_TYPE.UnitId;
            Title = "Unit ID";
            EnableCopy = false;
            EnableRename = false;
            EnableAddFave = false;
            EnableDelFave = false;
            EnableAvoid = false;
            EnableRvAvoid = false;
            EnableDlFave = false;
            EnableEditFave = false;
            EnableRnameChannel = false;
        }
        internal override ItemClass[] FileItems
        {
            get
            {
                // A new array is built on each read, so it always reflects the current item
                // objects. The eight fields are: two reserved, name, unit ID, alert tone, volume,
                // color and pattern.
                return new ItemClass[]
                {
                   Reserve,Reserve,NameTag,UnitId,
                   AlertToneOption.AlertTone,AlertToneOption.AlertVolume,
                   AlertLightOption.AlertColor,AlertLightOption.AlertPattern
                };
            }
        }
        internal override ItemClass[] GuiItems
        {
            get
            {
                // The GUI and editor show the tone and light options as one item each, while the
                // file splits each into two fields.
                return new ItemClass[] { NameTag, UnitId, AlertToneOption, AlertLightOption };
            }
        }
        internal override ItemClass[] EditorItems
        {
            get
            {
                return new ItemClass[] { NameTag, UnitId, AlertToneOption, AlertLightOption };
            }
        }
        public static List<string> GetFileItemTags()
        {
            List<string> tags = new List<string>();
            tags.Add("UnitIds");
            return tags;
        }
        public void AppendFavorite(hpdbUGroup FaveDept, hpdbUnitId srcUnitId)
        {
            // The copy is parented to FaveDept so it belongs to the favorites group.
            hpdbUnitId newUnitId = new hpdbUnitId(FaveDept);
            ItemClass[] source = this.FileItems;
            ItemClass[] append = newUnitId.FileItems;
            // Copies by position as text: field i of this unit ID goes into field i of the new
            // one; both layouts have eight entries.
            for (int i = 0; i < Math.Min(source.Length,append.Length); i++)
            {
                append[i].FromHpdb(source[i].ToHpdbString());
            }
            FaveDept.UnitIdList.Add(newUnitId);
        }
        public override SntlDB_Node CreateFavorites(SntlDB_Node Parent)
        {
            // Only the parent link is set; field values stay at their defaults.
            hpdbUnitId NewFave = new hpdbUnitId();
            NewFave.Parent = Parent;
            return NewFave;
        }
    }
}
