using System.Media;

namespace HomePatrol_Sentinel
{
	/// <summary>
	/// Discovery Log Visualizer 鼻撮蹂羶雖 蹺蜀 賅竣蝶
	/// </summary>
	public class dclv_DetailBase:HpDB_Node
	{
		/// <summary>
		/// TimeStamp
		/// </summary>
		public TiemStampItem TimeStamp;

		/// <summary>
		/// Duration
		/// </summary>
		public dclvDurationItem Duration;

		/// <summary>
		/// Channel Name
		/// </summary>
		public NameTagItem ChannelName;

		/// <summary>
		/// 幗ū
		/// </summary>
		public dclv_DetailBase() : base( null ) {
			Initialize( null );
		}


		/// <summary>
		/// 幗ū
		/// </summary>
		public dclv_DetailBase( HpDB_Node parent ) : base( parent ) {
			Initialize( parent );
		}

		private void Initialize( HpDB_Node parent ) {
			TimeStamp = new TiemStampItem( this );
			Duration = new dclvDurationItem( this );
			ChannelName = new NameTagItem( this );

			ChannelName.Title = "Channel Name";
			Title = "Log";
		}

		/// <summary>
		/// 豭撩 む檜綠
		/// </summary>
		/// <returns></returns>
		public virtual string GetVoiceFile() {
			return null;
		}

		/// <summary>
		/// 豭撩 む檜綠(梗濠 CFC)
		/// </summary>
		/// <returns></returns>
		public virtual string GetVoiceFile2() {
			return null;
		}


		/// <summary>
		/// 昧薯
		/// </summary>
		public virtual void Remove() {
			//む檜綠 餉薯
			FileLib.ForceDelete( GetVoiceFile() );
			// Both possible file name forms are deleted, because a recording may exist under
			// either timestamp format.
			FileLib.ForceDelete( GetVoiceFile2() );

			//Summy Log 鬼褶

			dclv_Session_Base Session = Parent as dclv_Session_Base;
			dclv_SummaryBase Summer = null;
			//牖憮 曖嬴撲
			foreach( dclv_SummaryBase S in Session.SummerList ) {
				if ( IsRelative( S ) ) {
					Summer = S;
					// The matching summary loses this hit's duration and one hit count, and both
					// are floored at 0. For example, 12 s with 3 hits minus one 5 s hit leaves 7 s
					// with 2 hits.
					Summer.Duration.Value = Summer.Duration.Value - Duration.Value;
					if ( Summer.Duration.Value < 0 ) {
						Summer.Duration.Value = 0;
					}

					Summer.Hits.Value = Summer.Hits.Value - 1;
					if ( Summer.Hits.Value < 0 ) {
						Summer.Hits.Value = 0;
					}

					if ( Duration.Value > 0 ) {
						Summer.Known.FromHpdb( "0" );
					}

					// Only the first matching summary is adjusted.
					break;
				}

			}

			Session.DetailList.Remove( this );
			
			// When the last hit is gone, the whole summary is removed, together with its voice
			// folder.
			if ( Summer != null && Summer.Hits.Value <= 0 ) {
				Summer.Remove();
			}
		}

		/// <summary>
		/// 蹂羶 の縑鬼 檜 Detail檜 匐啗腎朝雖 邀餌
		/// </summary>
		/// <param name="Detail"></param>
		/// <returns></returns>
		public virtual bool IsRelative( dclv_SummaryBase Detail ) {
			// The base class matches nothing, so its Remove adjusts no summary.
			return false;
		}
	}
}
