/*
 * Loads, saves and transfers a scanner profile. ProfileDb is the database-facing wrapper: each
 * operation it exposes acts on the single static ProfileRoot in Current, and it moves profile.cfg
 * (and, when reading, scanner.inf) between the current profile folder and the target root folder
 * by plain file copies. ProfileRoot owns one node per option group and lists them in Options,
 * which drives both directions: Save writes a header and then each node in Options order, and Load
 * hands each tab-separated line to every node whose command tag matches its first field. Folder
 * and file paths are resolved through SntlFile, so the current profile must be set before Load or
 * Save runs.
 */
using System;
using System.ComponentModel;
using System.Text;

namespace HomePatrol_Sentinel
{
	/// <summary>
	/// Summary description for Sentenel_Profile.
	/// </summary>
	public class ProfileDb : Sntl_Database
	{
		/// <summary>
		/// Shared by every ProfileDb instance; Clear, Load, Save and IsModified all act on this one
		/// object rather than on per-instance state.
		/// </summary>
		static public ProfileRoot Current = new ProfileRoot();

		public ProfileDb() : base() { }

		public string ProfileName
		{
			get
			{
				return SntlFile.CurrentProfileName;
			}
		}
		
		/// <summary>
		/// Order matters: the folder is created and made current before Save, because Save resolves
		/// its file path through SntlFile. The freshly built ProfileRoot is written out and then
		/// dropped; Current is not changed here.
		/// </summary>
		public void CreateNew(string NewName)
		{
			SntlFile.CreateProfileFolder(NewName);			// self profie direcoty generate
			SntlFile.ChangeProfile(NewName);				// change current target profie name
			ProfileRoot pf = new ProfileRoot();
			pf.Save();
		}
		public void Open(string NewName)
		{
			SntlFile.ChangeProfile(NewName);	// set current profile
			// Load clears again on its own; if the profile file is missing it throws
			// ApplicationException after the profile name has already been switched.
			Clear();
			Load();
		}
		public override void Clear()
		{
			Current.Clear();
		}
		
		public override bool IsModified()
		{
			return Current.bModified;
		}
		public override void Load()
		{
			Current.Load();
		}
		public override void Save()
		{
			Current.Save();
			// The flag is reset only after the write returns; if Current.Save throws, the profile
			// stays marked as modified.
			Current.bModified = false;
		}
		public override void WriteToHomePatrol(BackgroundWorker worker, DoWorkEventArgs e, Option_WriteToHp option)
		{
			// Only profile.cfg goes to the target, and only when selected and present in the
			// profile folder; an existing target file is overwritten.
			if (option.WriteProfile)
			{
				string sz_prof_dir = SntlFile.GetProfileDirName();
				string sz_targ_dir = SntlFile.GetTargetRootDirName();
				string sz_prof_src = sz_prof_dir + "\\profile.cfg";
				string sz_prof_dst = sz_targ_dir + "\\profile.cfg";
				if (System.IO.File.Exists(sz_prof_src))
				{
					System.IO.File.Copy(sz_prof_src, sz_prof_dst, true);
				}
			}
		}
		public override void ReadFromHomePatrol(BackgroundWorker worker, DoWorkEventArgs e, Option_ReadFromHp option)
		{
			string sz_prof_dir = SntlFile.GetProfileDirName();
			string sz_targ_dir = SntlFile.GetTargetRootDirName();

			// Copies scanner.inf and profile.cfg from the target root into the profile folder,
			// each skipped on its own if absent and overwriting the local copy; no option flag is
			// checked here.
			string sz_prof_src = sz_targ_dir + "\\scanner.inf";
			string sz_prof_dst = sz_prof_dir + "\\scanner.inf";

			if (System.IO.File.Exists(sz_prof_src))
			{
				System.IO.File.Copy(sz_prof_src, sz_prof_dst, true);
			}
			sz_prof_src = sz_targ_dir + "\\profile.cfg";
			sz_prof_dst = sz_prof_dir + "\\profile.cfg";
			if (System.IO.File.Exists(sz_prof_src))
			{
				System.IO.File.Copy(sz_prof_src, sz_prof_dst, true);
			}

		}

	}
	/// <summary>
	///  Profile data (class) definition
	/// </summary>
	public class ProfileRoot : HpDB_Node
	{
		public pf_GlobalOption GlobalOption;
		public pf_SearchCommon SearchCommon;
		
		public pf_PresetBroadcastScreen PresetBroadcastScreen;
		public pf_CustomBroadcastScreen CustomBroadcastScreen;

		public pf_UserLocation Location;

		public pf_GpsOption GpsOpt;
		public pf_DisplayOpton DisplayOpt;
		public pf_BacklightOpton BacklightOption;
		public pf_QuickKeysStatusOpton QuickKeysStatusOpton;
		public pf_BatteryOpton BatteryOpton;
		public pf_RecordingOption RecordingOpt;
		public pf_CustumSearchs CustomSearchs;
		public pf_CloseCall CloseCall;
		public pf_ToneOut ToneOut;
		public pf_BandDefaults BandDefaults;
		public pf_ClockOpton ClockOpt;
		public pf_OwnersInfo OwnersOpt;

		public pf_PresetServiceType PresetServiceType;
		public pf_CustomServiceType CustomServiceType;
		public pf_Avoids Avoids;
		public pf_IfExchanges IfExchanges;
		/// <summary>
		/// The order of this table is the order of records in the saved file and the order in which
		/// Load offers each line to the nodes.
		/// </summary>
		public SntlDB_Node[] Options;							// Options Link table pointer
		public pf_PoiList PoiList = null;

		
		public ProfileRoot() : base()
		{
			Sdbn_Level = SDBN_LEVEL.Root;
			GlobalOption = new pf_GlobalOption(this);
			SearchCommon = new pf_SearchCommon(this);
			PresetBroadcastScreen = new pf_PresetBroadcastScreen(this);
			CustomBroadcastScreen = new pf_CustomBroadcastScreen(this);
			Location = new pf_UserLocation(this);
            GpsOpt = new pf_GpsOption(this);
            BacklightOption = new pf_BacklightOpton(this);
            QuickKeysStatusOpton = new pf_QuickKeysStatusOpton(this);
            BatteryOpton = new pf_BatteryOpton(this);
            CloseCall = new pf_CloseCall(this);
            ClockOpt = new pf_ClockOpton(this);
            DisplayOpt = new pf_DisplayOpton(this);
            OwnersOpt = new pf_OwnersInfo(this);
            RecordingOpt = new pf_RecordingOption(this);
            PresetServiceType = new pf_PresetServiceType(this);
            CustomServiceType = new pf_CustomServiceType(this);
            BandDefaults = new pf_BandDefaults(this);
            Avoids = new pf_Avoids(this);
            IfExchanges = new pf_IfExchanges(this);
            CustomSearchs = new pf_CustumSearchs(this);
            ToneOut = new pf_ToneOut(this);
            PoiList = new pf_PoiList(this);
           	// A node must appear here to be saved or loaded; one left out is neither written nor
           	// read. The 22 entries fill the array exactly.
           	Options = new SntlDB_Node[22] 
                {
                    GlobalOption,
                    SearchCommon,
                    PresetBroadcastScreen,
                    CustomBroadcastScreen,
                    Location,
                    GpsOpt,
                    PoiList,
                    PresetServiceType,
                    CustomServiceType,
                    DisplayOpt,
                    BacklightOption,
                    QuickKeysStatusOpton,
                    BatteryOpton,
                    OwnersOpt,
                    ClockOpt,
                    RecordingOpt,
                    CustomSearchs,
                    CloseCall,
                    ToneOut,
                    Avoids,
                    IfExchanges,
                    BandDefaults
                };
		}

		/// <summary>
		/// Only the list-type data and the Modified flag are reset here; the other option nodes
		/// keep their values until Load overwrites them from matching lines.
		/// </summary>
		public void Clear()
		{
			Modified = false;
			PoiList.Clear();
			CustomSearchs.Clear();
			ToneOut.Clear();
			BandDefaults.Clear();
			Avoids.FrequenciesList.Clear();
			IfExchanges.FrequenciesList.Clear();
		}

		public void Load()
		{
			string szPathName = SntlFile.GetProfileFileName();
			this.Load(szPathName);
			return;
		}
		public void Load(string szPathName)
		{
			System.IO.StreamReader hFile = null;
			try
			{
				Clear();
				if (System.IO.File.Exists(szPathName) == true)
				{
					hFile = new System.IO.StreamReader(szPathName);
					String pszLine;
					while ((pszLine = hFile.ReadLine()) != null)
					{
						// A line "Tag\tA\tB" gives {Tag, A, B}; lines with fewer than two fields
						// are skipped. The first field is compared with every node's tag, and each
						// match receives the whole array, tag included.
						String[] ParamData = pszLine.Split(new char[] { '\t' });
						if (ParamData.Length >= 2)
						{
							foreach (SntlDB_Node node in Options)
							{
								if (ParamData[0] == node.GetCommandTag())
								{
									node.ReadFile(ParamData[0], ParamData);
								}	
							}
						}
					}
				}
				else
				{
					Clear();
					// A missing file leaves the profile cleared and is reported as an error.
					throw new System.ApplicationException("Not exists \"" + szPathName + "\"");
				}
			}
			catch (Exception e)
			{
				// Every failure, including the missing-file case above, reaches callers as
				// ApplicationException carrying only the original message.
				throw new System.ApplicationException(e.Message);
			}
			finally
			{
				if (hFile != null)
				{
					hFile.Close(); 
				}
			}
		}

		public void Save()
		{
			string szPathName = SntlFile.GetProfileFileName();
			this.Save(szPathName);
		}
		public void Save(string szPathName)
		{
			System.IO.StreamWriter hFile = null;
			try
			{
				// Opens with append false, so any existing file is replaced, and uses ASCII
				// encoding, so characters outside that set are not written as typed.
				hFile = new System.IO.StreamWriter(szPathName, false, Encoding.ASCII);
				// Header Information
				SntlFileHeader.Write(hFile, SntlFileType.Profile_Config);
				foreach (SntlDB_Node node in Options)
				{
					node.WriteFile(hFile);
				}
			}
			catch (Exception e)
			{
				throw new System.ApplicationException(e.Message);
			}
			finally
			{
				if (hFile != null)
				{
					hFile.Close();
				}
			}
		}

        public bool GetServiceTypeState(int ServiceTypeId)
        {
            bool state = false;
            // IDs below 208 index the preset table and the rest the custom table: 207 reads
            // PresetServiceType[207] and 208 reads CustomServiceType[208], so the custom indexer
            // receives the full ID, not an offset.
            if (ServiceTypeId < 208)
            {
                state = PresetServiceType[ServiceTypeId];
            }
            else
            {
                state = CustomServiceType[ServiceTypeId];
            }
            return state;
        }

		public bool IsMonitor_Hpdb
		{
			// Reports whether the active-channel-list option is checked in the global options.
			get { return this.GlobalOption.ActiveChanList.Checked; }
		}
	}
}
