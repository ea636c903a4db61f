/*
 * A discovery run over a conventional frequency range. It adds lower and upper frequency bounds,
 * modulation and search step to the base session settings. Its run-info record uses the
 * "RunInfo_C" tag that the base LoadSummer and LoadRunInfo pass back to this session's ReadFile.
 * NameTag appears only in GuiItems, because the session name comes from its folder through Setup
 * rather than from the file.
 */
namespace HomePatrol_Sentinel
{
	/// <summary>
	/// 評驤麗菴橾等
	/// </summary>
	public class dclv_Session_Conv:dclv_Session_Base
	{
		/// <summary>
		/// 腓陬 輿曖葬 輿曖お楝璋
		/// </summary>
		public FrequencyItem Lower;

		/// <summary>
		/// 鼻撮 輿曖葬 輿曖お楝璋
		/// </summary>
		public FrequencyItem Upper;

		/// <summary>
		/// 援煬
		/// </summary>
		public ModulationItem Modulation;

		/// <summary>
		/// 偵綠
		/// </summary>
		public SearchStepItem Step;

		/// <summary>
		/// 幗ū
		/// </summary>
		public dclv_Session_Conv()
		:base( null ) {
			Initialize( null );
		}

		/// <summary>
		/// 幗ū
		/// </summary>
		public dclv_Session_Conv( HpDB_Node parent )
		:base( parent ) {
			// The base constructor has already created the shared settings and the two lists, so
			// this adds only the range fields.
			Initialize( parent );
		}

		private void Initialize( HpDB_Node parent ) {
			Lower = new FrequencyItem( this );
			Upper = new FrequencyItem( this );
			Modulation = new ModulationItem( this );
			Step = new SearchStepItem( this );

			// This tag must equal "RunInfo_C" as tested by the base loaders, or the run settings
			// will not be read back.
			CommandTag = "RunInfo_C";

			Lower.Title = "Lower";
			Upper.Title = "Upper";

			Sdbn_Level = SDBN_LEVEL.System;
		}


		//橾橫 鏃燎へ 殮轎 轎溘 

		internal override ItemClass[] FileItems {
			get {
				ItemClass[] items = new ItemClass[]{Latitude,
													  Longitude,
													  GpsRange,
													  Lower,
													  Upper,
													  Modulation,
													  Step,
													  Delay,
													  Logging,
													  CompareDb,
													  Duration,
													  TimeOutTimer
												  };
				return items;
			}
		}

		/// <summary>
		/// This matches FileItems with NameTag placed first for display.
		/// </summary>
		internal override ItemClass[] GuiItems {
			get {
				ItemClass[] items = new ItemClass[]{NameTag,
													  Latitude,
													  Longitude,
													  GpsRange,
													  Lower,
													  Upper,
													  Modulation,
													  Step,
													  Delay,
													  Logging,
													  CompareDb,
													  Duration,
													  TimeOutTimer
												  };
				return items;
			}
		}

	}
}
