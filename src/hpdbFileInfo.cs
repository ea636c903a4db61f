using System;
using System.Collections.Generic;
using System.IO;

namespace HomePatrol_Sentinel
{
	/// <summary>
	/// File-wide record of the master database: target model, format version and the date the
	/// database was made. It is read from the two-field lines of MasterHpdb.hp1 and from the
	/// header of hpdb.cfg, and written as the header of hpdb.cfg.
	/// </summary>
	public class hpdbFileInfo : HpDB_Node
	{
		public ModelItem TargetModel;
		public VersionItem MasterVersion;
		public VersionItem ConfigVersion;
		public TiemStampItem TimeStamp;

		public hpdbFileInfo()
		{
			TargetModel = new ModelItem(this);
			MasterVersion = new VersionItem(this, define.RequireFormatVersion(SntlFileType.MasterHpdb));
			ConfigVersion = new VersionItem(this, define.RequireFormatVersion(SntlFileType.Hpdb_Config));
			TimeStamp = new TiemStampItem(this);

			CommandTag = "";
			FileItems = new ItemClass[] { TargetModel, MasterVersion, TimeStamp };
			GuiItems = new ItemClass[] { TargetModel, MasterVersion, TimeStamp };
		}

		public static List<string> GetFileItemTags()
		{
			List<string> list = new List<string>();
			list.Add("TargetModel");
			list.Add("FormatVersion");
			list.Add("DateModified");
			return list;
		}

		/// <summary>
		/// A line of the master file. A wrong model or a version older than required throws, so
		/// the file is refused.
		/// </summary>
		public override void ReadFile(string CmdTag, IdItem MyId, IdItem ParentId, string[] Parameter)
		{
			if (Parameter.Length < 2)
			{
				return;
			}
			switch (CmdTag)
			{
				case "TargetModel":
					TargetModel.FromHpdb(Parameter[1]);
					break;
				case "FormatVersion":
					MasterVersion.FromHpdb(Parameter[1]);
					break;
				case "DateModified":
					TimeStamp.FromHpdb(Parameter[1]);
					break;
			}
		}

		/// <summary>
		/// A header line of hpdb.cfg. The model and version were already checked by its
		/// SntlFileHeader, so only the date is taken.
		/// </summary>
		public void ReadConfigFile(string CmdTag, IdItem MyId, IdItem ParentId, string[] Parameter)
		{
			if (Parameter.Length < 2)
			{
				return;
			}
			switch (CmdTag)
			{
				case "FormatVersion":
					ConfigVersion.FromHpdb(Parameter[1]);
					break;
				case "DateModified":
					TimeStamp.FromHpdb(Parameter[1]);
					break;
			}
		}

		public string GetTimeStamp()
		{
			return TimeStamp.ToHpdbString();
		}

		/// <summary>
		/// Header of hpdb.cfg: the file header, then the date the database was made; the scanner's
		/// copy is compared by this date before writing.
		/// </summary>
		public override void WriteConfigFile(StreamWriter hFile)
		{
			SntlFileHeader.Write(hFile, SntlFileType.Hpdb_Config);
			hFile.WriteLine("DateModified" + "\t" + TimeStamp.ToHpdbString());
		}
	}
}
