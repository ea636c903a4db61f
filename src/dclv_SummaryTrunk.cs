/*
 * One talk group's totals in a trunked discovery run's summary log. It adds talk group ID and
 * audio type to the base counters. The session creates one per line tagged with this class's
 * CommandTag. Its voice folder is the one that matching trunk details write into, and the base
 * Remove deletes it.
 */
namespace HomePatrol_Sentinel
{
	/// <summary>
	/// Discovery Log Visualizer 蹂羶雖 蹺蜀 賅竣蝶
	/// </summary>
	public class dclv_SummaryTrunk:dclv_SummaryBase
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
		/// 幗ū
		/// </summary>
		public dclv_SummaryTrunk() : base( null ) {
			Initialize( null );
		}

		/// <summary>
		/// 幗ū
		/// </summary>
		public dclv_SummaryTrunk( HpDB_Node parent ) : base( parent ) {
			Initialize( parent );
		}

		private void Initialize( HpDB_Node parent ) {
			Tgid = new TgidItem( this );
			AudioType = new TgidAudioTypeItem( this );
		
			// This tag must equal the "Summary_T_Log" string that dclv_Session_Base.LoadSummer
			// tests before it creates a dclv_SummaryTrunk.
			CommandTag = "Summary_T_Log";
		}


		internal override ItemClass[] FileItems {
			get {
				ItemClass[] items = new ItemClass[]{Tgid,
													  AudioType,
													  Duration,
													  Hits,
													  ChannelName,
													  Known,
													  SummaryAvoid		  
												  };
				return items;
			}
		}

		internal override ItemClass[] GuiItems {
			get {
				ItemClass[] items = new ItemClass[]{Tgid,
													  AudioType,
													  Duration,
													  Hits,
													  ChannelName,
													  Known,
													  SummaryAvoid
												  };
				return items;
			}
		}

		/// <summary>
		/// 豭撩 む檜綠
		/// </summary>
		/// <returns></returns>
		public override string GetVoiceFolder() {
			dclv_Session_Base Session = Parent as dclv_Session_Base;

			string szFolderName = Session.GetPathName();

			string szTalkGroupType;
			// Only an exact "Digital" gives "d". Any other audio type text gives "a".
			if ( AudioType.ToString() == "Digital" ) {
				szTalkGroupType = "d";
			}
			else {
				szTalkGroupType = "a";
			}

			// This must match the folder in dclv_DetailTrunk.GetVoiceFile, for example
			// "<session>\1234_d" for talk group 1234 with digital audio.
			szFolderName = szFolderName + @"\" + Tgid.ToHpdbString()
				                  + "_" + szTalkGroupType;
			return szFolderName;
		}
	}
}
