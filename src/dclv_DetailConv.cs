/*
 * A single conventional-channel hit in a discovery run's detail log. It adds frequency,
 * modulation, audio option, channel type and a derived audio mode to the base record's timestamp,
 * duration and channel name. The owning session builds one whenever a detail line carries this
 * class's CommandTag. Voice file paths are built from the parent session's folder plus the same
 * folder name the matching conventional summary uses. IsRelative ties a detail to its summary when
 * frequency, modulation and audio option all compare equal.
 */
namespace HomePatrol_Sentinel
{
	/// <summary>
	/// Discovery Log Visualizer 鼻撮蹂羶雖 蹺蜀 賅竣蝶
	/// </summary>
	public class dclv_DetailConv:dclv_DetailBase
	{
		/// <summary>
		/// Frequency
		/// </summary>
		public FrequencyItem Frequency;

		/// <summary>
		/// Audio Option
		/// </summary>
		public dclvAudioOptionItem AudioOption;

		/// <summary>
		/// Modulation
		/// </summary>
		public ModulationItem Modulation;

		/// <summary>
		/// Channel Type
		/// </summary>
		public dclvChannelTypeItem ChannelType;

		/// <summary>
		/// Audio Mode
		/// </summary>
		public dclvAudioModeConvItem AudioMode;

		/// <summary>
		/// 幗ū
		/// </summary>
		public dclv_DetailConv()
		:base( null ) {
			// The base constructor has already created TimeStamp, Duration and ChannelName through
			// its own Initialize, so this call only adds the conventional fields.
			Initialize( null );
		}

		/// <summary>
		/// 幗ū
		/// </summary>
		public dclv_DetailConv( HpDB_Node parent )
		:base( parent ) {
			Initialize( parent );
		}

		private void Initialize( HpDB_Node parent ) {
			Frequency = new FrequencyItem( this );
			AudioOption = new dclvAudioOptionItem( this );
			Modulation = new ModulationItem( this );
			ChannelType = new dclvChannelTypeItem( this );
			// AudioMode is given the AudioOption instance, so AudioOption must already exist at
			// this point; moving this line above it would pass null.
			AudioMode = new dclvAudioModeConvItem( this, AudioOption );

			// This tag must stay equal to the "Detail_C_Log" string that
			// dclv_Session_Base.LoadDetail tests before it creates a dclv_DetailConv.
			CommandTag = "Detail_C_Log";
		}



		/// <summary>
		/// Builds a new array on each get. AudioMode is left out of the file list because it is
		/// built from AudioOption, which is listed.
		/// </summary>
		internal override ItemClass[] FileItems {
			get {
				ItemClass[] items = new ItemClass[]{
													  TimeStamp,
													  Frequency,
													  AudioOption,
													  Modulation,
													  Duration,
													  ChannelName,
													  ChannelType
												  };
				return items;
			}
		}

		/// <summary>
		/// The GUI list adds AudioMode next to Modulation and otherwise keeps the file fields.
		/// </summary>
		internal override ItemClass[] GuiItems {
			get {
				ItemClass[] items = new ItemClass[]{
													  TimeStamp,
													  Frequency,
													  Modulation,
													  AudioMode,
													  AudioOption,
													  Duration,
													  ChannelName,
													  ChannelType
												  };
				return items;
			}
		}


		/// <summary>
		/// 豭撩 む檜綠
		/// </summary>
		/// <returns></returns>
		public override string GetVoiceFile() {
			// Parent must be a dclv_Session_Base; any other parent makes Session null, and the
			// next line then throws.
			dclv_Session_Base Session = Parent as dclv_Session_Base;

			string szFile = Session.GetPathName();
			uint uiFrequency = Frequency.Value;

			// For example, with Frequency.Value 4625625, Modulation printing M and an AudioOption
			// folder name A, the result is "<session>\4625625_M_A\<timestamp>.wav". The folder
			// part must match dclv_SummaryConv.GetVoiceFolder, which deletes that folder when the
			// summary is removed.
			szFile = szFile + @"\" + uiFrequency.ToString()
				         + "_" + Modulation.ToString()
				         + "_" + AudioOption.ToFolderName()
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
			uint uiFrequency = Frequency.Value;

			// This is the same folder as GetVoiceFile with the second timestamp file name form.
			// The base Remove deletes both files.
			szFile = szFile + @"\" + uiFrequency.ToString()
				+ "_" + Modulation.ToString()
				+ "_" + AudioOption.ToFolderName()
				+ @"\" + TimeStamp.ToFileNameString2() + ".wav";
			return szFile;
		}

		/// <summary>
		/// 蹂羶 の縑鬼 檜 Detail檜 匐啗腎朝雖 邀餌
		/// </summary>
		/// <param name="Summer"></param>
		/// <returns></returns>
		public override bool IsRelative( dclv_SummaryBase Summer ) {
			// Only a conventional summary can match. A trunk summary falls through and returns
			// false.
			if ( Summer is dclv_SummaryConv ) {
				dclv_SummaryConv Conv = Summer as dclv_SummaryConv;

				// All three Compare calls must return 0. A summary that differs only in audio
				// option still counts as unrelated.
				if ( Frequency.Compare( Conv.Frequency ) == 0 ) {
					if ( Modulation.Compare( Conv.Modulation ) == 0 ) {
						if ( AudioOption.Compare( Conv.AudioOption ) == 0 ) {
							return true;
						}
					}
				}
			}
			return false;
		}
	}
}
