using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
	/// <summary>
	/// Discovery Log Visualizer 蹂羶雖 蹺蜀 賅竣蝶
	/// </summary>
	public class dclv_SummaryBase:HpDB_Node
	{
		/// <summary>
		/// Fallow Duration
		/// </summary>
		public dclvDurationItem Duration;

		/// <summary>
		/// Hit Count
		/// </summary>
		public dclvHitCountItem Hits;

		/// <summary>
		/// Channel Name
		/// </summary>
		public NameTagItem ChannelName;

		/// <summary>
		/// Channel Type
		/// </summary>
		public dclvChannelTypeItem Type;

		/// <summary>
		/// Known
		/// </summary>
		public dclvSummerKnownItem Known;
		
		/// <summary>
		/// Fallow Rule Status
		/// </summary>
		public dclvSummerAvoidItem SummaryAvoid;


		/// <summary>
		/// 幗ū
		/// </summary>
		public dclv_SummaryBase()
		:base( null ) {
			Initialize( null );
		}


		/// <summary>
		/// 幗ū
		/// </summary>
		public dclv_SummaryBase( HpDB_Node parent )
		:base( parent ) {
			Initialize( parent );
		}

		private void Initialize( HpDB_Node parent ) {
			Duration = new dclvDurationItem( this );
			Hits = new dclvHitCountItem( this );
			ChannelName = new NameTagItem( this );
			Type = new dclvChannelTypeItem( this );
			Known = new dclvSummerKnownItem( this );
			SummaryAvoid = new dclvSummerAvoidItem( this );

			ChannelName.Title = "Channel Name";
			Title = "Log";
		}

		/// <summary>
		/// 豭撩 む檜綠
		/// </summary>
		/// <returns></returns>
		public virtual string GetVoiceFolder() {
			return null;
		}

		/// <summary>
		/// 昧薯
		/// </summary>
		public void Remove() {
			//鼻撮 蹂羶葬お 腎舒薑爾 昧薯

			dclv_Session_Base Session = Parent as dclv_Session_Base;
			// Matching details are gathered first and removed afterwards, because removing from
			// DetailList during the foreach would throw.
			List<dclv_DetailBase> aList = new List<dclv_DetailBase>();
			//牖憮 曖嬴撲
			foreach( dclv_DetailBase Detail in Session.DetailList ) {
				if ( Detail.IsRelative( this ) ) {
					aList.Add( Detail );
				}
			}

			//昧薯
			foreach( dclv_DetailBase Detail in aList ) {
				Session.DetailList.Remove( Detail );
			}

			//む檜綠

			//む檜綠 蹺蜀

			string szFolderName = GetVoiceFolder();
			// The base GetVoiceFolder returns null, so this delete receives null unless a subclass
			// overrides it.
			FileLib.ForceDeleteDirectory( szFolderName );

			//Run Result 衛螺 詭橫葬お縑憮 橉

			Session.SummerList.Remove( this );


		}
	}
}
