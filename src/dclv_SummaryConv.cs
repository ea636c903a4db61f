/*
 * One conventional channel's totals in a discovery run's summary log. It adds frequency,
 * modulation, audio option, channel type and a derived audio mode to the base counters. The
 * session creates one per line tagged with this class's CommandTag. Its voice folder holds the wav
 * files of every matching conventional detail, and the base Remove deletes that folder together
 * with those details.
 */
namespace HomePatrol_Sentinel
{
	/// <summary>
	/// Discovery Log Visualizer 蹂羶雖 蹺蜀 賅竣蝶
	/// </summary>
	public class dclv_SummaryConv:dclv_SummaryBase
	{
		/// <summary>
		/// Frequency
		/// </summary>
		public FrequencyItem Frequency;

		/// <summary>
		/// Audio Mode
		/// </summary>
		public dclvAudioModeConvItem AudioMode;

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
		/// 幗ū
		/// </summary>
		public dclv_SummaryConv()
		:base( null ) {
			Initialize( null );
		}

		/// <summary>
		/// 幗ū
		/// </summary>
		public dclv_SummaryConv( HpDB_Node parent )
		:base( parent ) {
			Initialize( parent );
		}

		private void Initialize( HpDB_Node parent ) {
			Frequency = new FrequencyItem( this );
			AudioOption = new dclvAudioOptionItem( this );
			Modulation = new ModulationItem( this );
			ChannelType = new dclvChannelTypeItem( this );
			// AudioMode is given the AudioOption instance, so AudioOption must be created before
			// this line.
			AudioMode = new dclvAudioModeConvItem( this, AudioOption );

			// This tag must equal the "Summary_C_Log" string that dclv_Session_Base.LoadSummer
			// tests before it creates a dclv_SummaryConv.
			CommandTag = "Summary_C_Log";
		}


		/// <summary>
		/// AudioMode is not stored because it is built from AudioOption, which is in the list. Only
		/// GuiItems shows it.
		/// </summary>
		internal override ItemClass[] FileItems {
			get {
				ItemClass[] items = new ItemClass[]{Frequency,
													  AudioOption,
													  Modulation,
													  Duration,
													  Hits,
													  ChannelName,
													  ChannelType,
													  Known,
													  SummaryAvoid					  
												  };
				return items;
			}
		}

		internal override ItemClass[] GuiItems {
			get {
				ItemClass[] items = new ItemClass[]{Frequency,
													  Modulation,
													  AudioMode,
													  AudioOption,
													  Hits,
													  Duration,
													  ChannelName,
													  Known,
													  SummaryAvoid,
													  ChannelType    };
				return items;
			}
		}

		/// <summary>
		/// 豭撩 む檜綠
		/// </summary>
		/// <returns></returns>
		public override string GetVoiceFolder() {
			// Parent must be a dclv_Session_Base; otherwise Session is null and GetPathName
			// throws.
			dclv_Session_Base Session = Parent as dclv_Session_Base;

			string szFolderName = Session.GetPathName();
			uint uiFrequency = Frequency.Value;

			// This must build the same folder as dclv_DetailConv.GetVoiceFile, for example
			// "<session>\4625625_M_A" for Frequency.Value 4625625, modulation M and audio option
			// folder A. Otherwise Remove deletes the wrong folder.
			szFolderName = szFolderName + @"\" + uiFrequency.ToString()
				                  + "_" + Modulation.ToString()
				                  + "_" + AudioOption.ToFolderName();
			return szFolderName;
		}
	}
}
