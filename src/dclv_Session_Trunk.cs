/*
 * A discovery run on a trunked system. It adds favorites list name, system name, trunk ID, site
 * name and site ID to the base session settings. Its run-info record uses the "RunInfo_T" tag that
 * the base loaders hand back to this session's ReadFile. The file list and the GUI list differ in
 * content and order: TrunkId and SiteId are stored but not shown, and NameTag is shown but not
 * stored.
 */
namespace HomePatrol_Sentinel
{
	/// <summary>
	/// 評驤麗菴橾等
	/// </summary>
	public class dclv_Session_Trunk:dclv_Session_Base
	{
		/// <summary>
		/// 蝕羶葬お FavoritesList 檜葷
		/// </summary>
		public dclvFavoritesListNameTag FavoritesListName;

		/// <summary>
		/// 濛機 檜葷
		/// </summary>
		public NameTagItem SystemName;

		/// <summary>
		/// 蝶鷗巍 ID
		/// </summary>
		public KeepingItem TrunkId;

		/// <summary>
		/// 餌檜お 檜葷
		/// </summary>
		public NameTagItem SiteName;

		/// <summary>
		/// 餌檜お ID
		/// </summary>
		public KeepingItem SiteId;

		/// <summary>
		/// 幗ū
		/// </summary>
		public dclv_Session_Trunk()
		:base( null ) {
			Initialize( null );
		}

		/// <summary>
		/// 幗ū
		/// </summary>
		public dclv_Session_Trunk( HpDB_Node parent )
		:base( parent ) {
			// The base constructor has already built the common settings and the summary and
			// detail lists.
			Initialize( parent );
		}

		private void Initialize( HpDB_Node parent ) {
			FavoritesListName = new dclvFavoritesListNameTag( this );
			SystemName = new NameTagItem( this );
			TrunkId = new KeepingItem( this );
			SiteName = new NameTagItem( this );
			SiteId = new KeepingItem( this );

			FavoritesListName.Title = "Favorites List";
			SystemName.Title = "System Name";
			SiteName.Title = "Site Name";

			// This tag must equal "RunInfo_T" as tested by the base loaders, or the run settings
			// will not be read back.
			CommandTag = "RunInfo_T";

			Sdbn_Level = SDBN_LEVEL.System;
		}


		//橾橫 鏃燎へ 殮轎 轎溘 

		internal override ItemClass[] FileItems {
			get {
				ItemClass[] items = new ItemClass[]{Latitude,
													  Longitude,
													  GpsRange,
													  Delay,
													  Logging,
													  CompareDb,
													  Duration,
													  FavoritesListName,
													  SystemName,
													  TrunkId,
													  SystemType,
													  SiteId,
													  SiteName,
													  TimeOutTimer
												  };
				return items;
			}
		}

		/// <summary>
		/// TimeOutTimer moves up ahead of the trunk fields here. TrunkId and SiteId are left out.
		/// </summary>
		internal override ItemClass[] GuiItems {
			get {
				ItemClass[] items = new ItemClass[]{NameTag,
													  Latitude,
													  Longitude,
													  GpsRange,
													  Delay,
													  Logging,
													  CompareDb,
													  Duration,
													  TimeOutTimer,
													  FavoritesListName,
													  SystemName,
													  SystemType,
													  SiteName
												  };
				return items;
			}
		}


	}
}
