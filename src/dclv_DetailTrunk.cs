/*
 * A single trunked talk-group hit in a discovery run's detail log. It adds talk group ID, audio
 * type, unit ID, site name, color code and TDMA slot to the base record's timestamp, duration and
 * channel name. The session creates one for each line tagged with this class's CommandTag. Voice
 * file paths are the session folder, then a folder named from the talk group and a digital or
 * analog letter, then the timestamp file. IsRelative links the detail to a trunk summary with the
 * same talk group and audio type.
 */
namespace HomePatrol_Sentinel
{
	/// <summary>
	/// Discovery Log Visualizer 鼻撮蹂羶雖 蹺蜀 賅竣蝶
	/// </summary>
	public class dclv_DetailTrunk:dclv_DetailBase
	{
		/// <summary>
		/// Talk Group ID
		/// </summary>
		public TgidItem Tgid;

		/// <summary>
		/// Audio Type
		/// </summary>
		public TgidAudioTypeItem AudioType;

		/// <summary>
		/// Unit ID
		/// </summary>
		public dclvUnitIdItem UnitId;

		/// <summary>
		/// Site Name
		/// </summary>
		public NameTagItem SiteName;

		/// <summary>
		/// ColorCode
		/// </summary>
		public TrunkDmrColorCodeItem ColorCode;

		/// <summary>
		/// TDMA Slot
		/// </summary>
		public TdmaSlotItem TdmaSlot;

		/// <summary>
		/// 幗ū
		/// </summary>
		public dclv_DetailTrunk() : base( null ) {
			// The base constructor has already built TimeStamp, Duration and ChannelName, so this
			// adds only the trunk fields.
			Initialize( null );
		}


		/// <summary>
		/// 幗ū
		/// </summary>
		public dclv_DetailTrunk( HpDB_Node parent ) : base( parent ) {
			Initialize( parent );
		}

		private void Initialize( HpDB_Node parent ) {
			Tgid = new TgidItem( this );
			AudioType = new TgidAudioTypeItem( this );
			UnitId = new dclvUnitIdItem( this );
			SiteName = new NameTagItem( this );
			ColorCode = new TrunkDmrColorCodeItem( this );
			TdmaSlot = new TdmaSlotItem( this );
			
			SiteName.Title = "Site Name";

			// This tag must stay equal to the "Detail_T_Log" string that
			// dclv_Session_Base.LoadDetail tests before it creates a dclv_DetailTrunk.
			CommandTag = "Detail_T_Log";
		}


		/// <summary>
		/// SiteName is kept in the file list but left out of GuiItems, so it is read and written
		/// without being shown.
		/// </summary>
		internal override ItemClass[] FileItems {
			get {
				ItemClass[] items = new ItemClass[]{
													  TimeStamp,
													  Tgid,
													  AudioType,
													  Duration,
													  UnitId,
													  SiteName,
													  ChannelName,
													  ColorCode,
													  TdmaSlot
												  };
				return items;
			}
		}

		internal override ItemClass[] GuiItems {
			get {
				ItemClass[] items = new ItemClass[]{
													  TimeStamp,
													  Tgid,
													  AudioType,
													  Duration,
													  UnitId,
													  ChannelName,
													  ColorCode,
													  TdmaSlot
												  };
				return items;
			}
		}


		/// <summary>
		/// 豭撩 む檜綠
		/// </summary>
		/// <returns></returns>
		public override string GetVoiceFile() {
			// Parent must be a dclv_Session_Base; otherwise Session is null and GetPathName
			// throws.
			dclv_Session_Base Session = Parent as dclv_Session_Base;

			string szFile = Session.GetPathName();

			string szTalkGroupType;
			// The match is an exact, case-sensitive compare with "Digital". Any other text gives
			// "a".
			if ( AudioType.ToString() == "Digital" ) {
				szTalkGroupType = "d";
			}
			else {
				szTalkGroupType = "a";
			}

			// For example, talk group text 1234 with digital audio gives
			// "<session>\1234_d\<timestamp>.wav". The folder must match
			// dclv_SummaryTrunk.GetVoiceFolder, which deletes it when the summary is removed.
			szFile = szFile + @"\" + Tgid.ToHpdbString()
				             + "_" + szTalkGroupType
				             + @"\" + TimeStamp.ToFileNameString() + ".wav";
			return szFile;
		}

		/// <summary>
		/// 豭撩 む檜綠(梗濠 CFC)
		/// </summary>
		/// <returns></returns>
		public override string GetVoiceFile2() {
			dclv_Session_Base Session = Parent as dclv_Session_Base;

			string szFile = Session.GetPathName();

			string szTalkGroupType;
			if ( AudioType.ToString() == "Digital" ) {
				szTalkGroupType = "d";
			}
			else {
				szTalkGroupType = "a";
			}

			// This uses the same folder as GetVoiceFile with the second timestamp file name form.
			// The base Remove deletes both files.
			szFile = szFile + @"\" + Tgid.ToHpdbString()
				+ "_" + szTalkGroupType
				+ @"\" + TimeStamp.ToFileNameString2() + ".wav";
			return szFile;
		}

		/// <summary>
		/// 蹂羶 の縑鬼 檜 Detail檜 匐啗腎朝雖 邀餌
		/// </summary>
		/// <param name="Summer"></param>
		/// <returns></returns>
		public override bool IsRelative( dclv_SummaryBase Summer ) {
			// Only trunk summaries can match. Conventional summaries return false.
			if ( Summer is dclv_SummaryTrunk ) {
				dclv_SummaryTrunk Trunk = Summer as dclv_SummaryTrunk;

				// Both Tgid and AudioType must compare equal, so the analog and digital records
				// for one talk group stay separate.
				if ( Tgid.Compare( Trunk.Tgid ) == 0 ) {
					if ( AudioType.Compare( Trunk.AudioType ) == 0 ) {
						return true;
					}
				}
			}
			return false;
		}
	}
}
