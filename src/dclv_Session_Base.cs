/*
 * One discovery run stored in its own folder under a collection and a category. It keeps the run
 * settings as items and holds the run's summaries and details in two lists. The lists load from
 * summary.log and detail.log and are saved back to them in full. Load reads both files only once,
 * guarded by bLoaded, while LoadRunInfo reads just the run-info line and clears the flag so the
 * next Load rereads everything. The inner load and save methods rethrow failures as
 * ApplicationException. Load, Save and LoadRunInfo catch failures and show a message instead.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
	/// <summary>
	/// 評驤麗菴橾等
	/// </summary>
	public class dclv_Session_Base:hpdbSystem
	{
		/// <summary>
		/// 遺等
		/// </summary>
		public LocationItem Latitude;

		/// <summary>
		/// 唳等
		/// </summary>
		public LocationItem Longitude;

		/// <summary>
		/// GPS瀾暝
		/// </summary>
		public RangeItem GpsRange;

		/// <summary>
		/// 擂羶衄
		/// </summary>
		public DiscoverDelayItem Delay;

		/// <summary>
		/// Д☖い釬煎
		/// </summary>
		public DiscoveryLoggingItem Logging;

		/// <summary>
		/// 濠善い紨檜
		/// </summary>
		public CompareDbItem CompareDb;

		/// <summary>
		/// Д☖衄陬
		/// </summary>
		public DiscoveryDurationItem Duration;

		/// <summary>
		/// Ⅸえ顫殮 億焉 顫檜〃
		/// </summary>
		public DiscoveryTimeOutTimerItem TimeOutTimer;

		/// <summary>
		/// 評驤麗紨鑒 葛蝶お
		/// </summary>
		public List<dclv_SummaryBase> SummerList;

		/// <summary>
		/// 檗じ 葛蝶お
		/// </summary>
		public List<dclv_DetailBase> DetailList;

		/// <summary>
		/// Set only after LoadSummer and LoadDetail both succeed. LoadRunInfo clears it.
		/// </summary>
		private bool bLoaded;


		/// <summary>
		/// 幗ū
		/// </summary>
		public dclv_Session_Base( HpDB_Node parent )
		:base( parent ) {
			Latitude = new LocationItem( this, true );
			Longitude = new LocationItem( this, false );
			GpsRange = new RangeItem( this );
			Delay = new DiscoverDelayItem( this );
			Logging = new DiscoveryLoggingItem( this );
			CompareDb = new CompareDbItem( this );
			Duration = new DiscoveryDurationItem( this );
			TimeOutTimer = new DiscoveryTimeOutTimerItem( this );
			SummerList = new List<dclv_SummaryBase>();
			DetailList = new List<dclv_DetailBase>();
			Title = "Run Result";

			//檜葷 釬煎
			NameTag.Title = "Session Name";
		}

		/// <summary>
		/// 撮蚡緝(ダ檜橫 檜葷)
		/// </summary>
		/// <param name="szPathName"></param>
		public virtual void Setup( string szPathName ) {
			// The session name is taken from the folder's last part, so "...\Logs\Run1\" names the
			// session "Run1".
			NameTag.FromHpdb( dclv.GetLastPart( szPathName ) );
		}

		/// <summary>
		/// 唳煎
		/// </summary>
		/// <returns></returns>
		internal virtual string GetPathName() {
			// This needs Parent to be a dclv_Category whose Parent is a dclv_Collection; otherwise
			// a null cast throws on the next lines. For collection "C1", category "Air" and
			// session "Run1", the path is "<discovery log folder>\C1\Air\Run1".
			dclv_Category Category = Parent as dclv_Category;
			dclv_Collection Collection = Category.Parent as dclv_Collection;
			string szPathName = SntlFile.GetDiscoveryLogFolder() + @"\" + Collection.NameTag.ToString() + @"\" + Category.NameTag.ToString() + @"\" + NameTag.ToString();
			return szPathName;
		}

		/// <summary>
		/// 蹂羶雖唳檜葷 蹂景盪 む檜橫 檜葷
		/// </summary>
		/// <returns></returns>
		internal virtual string GetSummaryFileName() {
			return GetPathName() + @"\summary.log";
		}

		/// <summary>
		/// 蹂羶雖唳檜葷 鼻撮 む檜橫 檜葷
		/// </summary>
		/// <returns></returns>
		internal virtual string GetDetailFileName() {
			return GetPathName() + @"\detail.log";
		}

		/// <summary>
		/// 鼻撮 蹂羶蒂 煎萄м棲棻.
		/// </summary>
		public void Load() {
			// If LoadSummer throws, LoadDetail is skipped and bLoaded stays false, so the next
			// Load tries again from scratch.
			try {
				if ( !bLoaded ) {
					LoadSummer();
					LoadDetail();

					bLoaded = true;
				}
			}
			catch( Exception exp ) {
				SentinelMessage.Show( SntlMsgId.FailureLoadDiscoveryLog, exp.Message );
			}
		}

		/// <summary>
		/// Run Info蒂 煎萄м棲棻.
		/// </summary>
		public void LoadRunInfo() {
			// Reads only the first RunInfo_C or RunInfo_T line into this session's own items and
			// then stops. Summary lines are not loaded, so SummerList is emptied and bLoaded reset
			// to keep a later Load from trusting a partial state.
			string szFileName = GetSummaryFileName();

			StreamReader FileRead = null;
			try {
				SummerList.Clear();
				bLoaded = false;

				if ( File.Exists( szFileName ) ) {
					FileRead = new StreamReader( szFileName );

					string szFileData;
					while( (szFileData = FileRead.ReadLine()) != null ) {
						// Fields are tab-separated, and the first field is the record tag that
						// chooses the handler.
						string[] aszParameterList = szFileData.Split(new char[]{'\t'} );
						if ( aszParameterList.Length >= 1 ) {
							if ( aszParameterList[0] == "RunInfo_C" ) {
								ReadFile( aszParameterList[0],aszParameterList );
								break;
							}
							if ( aszParameterList[0] == "RunInfo_T" ) {
								ReadFile( aszParameterList[0],aszParameterList );
								break;
							}
						}
					}
				}
			}
			catch( Exception exp ) {
				SentinelMessage.Show( SntlMsgId.FailureLoadDiscoveryLog, exp.Message );
			}
			finally {
				// The reader is closed whether parsing finishes, breaks early or throws.
				if ( FileRead != null ) {
					FileRead.Close();
				}
			}
		}

		/// <summary>
		/// 詭雖 蹂羶蒂 煎萄м棲棻.
		/// </summary>
		public void LoadSummer() {
			// Both run-info tags fill this session's own items, and each summary tag creates a
			// summary parented to this session. Lines with any other tag are ignored. Each summary
			// is added to the list before its ReadFile runs.
			string szFileName = GetSummaryFileName();

			StreamReader FileRead = null;
			try {
				SummerList.Clear();

				if ( File.Exists( szFileName ) ) {
					FileRead = new StreamReader( szFileName );

					string szFileData;
					while( (szFileData = FileRead.ReadLine()) != null ) {
						string[] aszParameterList = szFileData.Split(new char[]{'\t'} );
						if ( aszParameterList.Length >= 1 ) {
							if ( aszParameterList[0] == "RunInfo_C" ) {
								//Run Info Convension
								ReadFile( aszParameterList[0],aszParameterList );
							}
							if ( aszParameterList[0] == "Summary_C_Log" ) {
								//Summary Log Convension
								dclv_SummaryConv Summer = new dclv_SummaryConv( this );
								SummerList.Add( Summer );
								Summer.ReadFile( aszParameterList[0],aszParameterList );
							}
							if ( aszParameterList[0] == "RunInfo_T" ) {
								//Run Info Trunk
								ReadFile( aszParameterList[0],aszParameterList );
							}
							if ( aszParameterList[0] == "Summary_T_Log" ) {
								//Summary Log Trunk
								dclv_SummaryTrunk Summer = new dclv_SummaryTrunk( this );
								SummerList.Add( Summer );
								Summer.ReadFile( aszParameterList[0],aszParameterList );
							}
						}
					}
				}
			}
			catch( Exception exp ) {
				// Only the message is carried over. Load catches this and shows it to the user.
				throw new ApplicationException( exp.Message );
			}
			finally {
				if ( FileRead != null ) {
					FileRead.Close();
				}
			}
		}

		/// <summary>
		/// 鼻撮 蹂羶蒂 煎萄м棲棻.
		/// </summary>
		public void LoadDetail() {
			// The tags tested here must equal the CommandTag values set in dclv_DetailConv and
			// dclv_DetailTrunk. Other lines are skipped.
			string szFileName = GetDetailFileName();

			StreamReader FileRead = null;
			try {
				DetailList.Clear();

				if ( File.Exists( szFileName ) ) {
					FileRead = new StreamReader( szFileName );

					string szFileData;
					while( (szFileData = FileRead.ReadLine()) != null ) {
						string[] aszParameterList = szFileData.Split(new char[]{'\t'} );
						if ( aszParameterList.Length >= 1 ) {
							if ( aszParameterList[0] == "Detail_C_Log" ) {
								//Detail Log Convension
								dclv_DetailConv Detail = new dclv_DetailConv( this );
								DetailList.Add( Detail );
								Detail.ReadFile( aszParameterList[0],aszParameterList );
							}
							if ( aszParameterList[0] == "Detail_T_Log" ) {
								//Detail Log Trunk
								dclv_DetailTrunk Detail = new dclv_DetailTrunk( this );
								DetailList.Add( Detail );
								Detail.ReadFile( aszParameterList[0],aszParameterList );
							}
						}
					}
				}
			}
			catch( Exception exp ) {
				throw new ApplicationException( exp.Message );
			}
			finally {
				if ( FileRead != null ) {
					FileRead.Close();
				}
			}
		}

		/// <summary>
		/// м熱歜 蹂羶蒂 盪濰и棻.
		/// </summary>
		public void Save() {
			// The summary file is written first. If that fails, SaveDetail does not run and only
			// the message is shown.
			try {
				SaveSummer();
				SaveDetail();
			}
			catch( Exception exp ) {
				SentinelMessage.Show( SntlMsgId.FailureSaveDiscoveryLog, exp.Message );
			}
		}

		/// <summary>
		/// 詭雖 蹂羶蒂 盪濰и棻.
		/// </summary>
		public void SaveSummer() {
			// Creates the session folder if needed and rewrites summary.log from the in-memory
			// list. The session's own run-info record goes first, followed by each summary in list
			// order.
			StreamWriter SaveFile = null;
			try {
				//餌纂葬菜
				string szPathName = GetPathName();
				if( !Directory.Exists( szPathName ) ) {
					Directory.CreateDirectory( szPathName );
				}

				//だ橉
				string szFileName = GetSummaryFileName();
				// The old file is deleted and rebuilt entirely from SummerList, so entries removed
				// from the list vanish from disk.
				FileLib.ForceDelete( szFileName );


				SaveFile = new StreamWriter( szFileName );

				WriteFile( SaveFile );
				foreach( dclv_SummaryBase Summer in SummerList ) {
					Summer.WriteFile( SaveFile );
				}
			}
			catch( Exception exp ) {
				throw new ApplicationException( exp.Message );
			}
			finally {
				if ( SaveFile != null ) {
					SaveFile.Close();
				}
			}
		}

		/// <summary>
		/// 鼻撮 蹂羶蒂 盪濰и棻.
		/// </summary>
		public void SaveDetail() {
			// Unlike SaveSummer, this writes no session record, only the details in DetailList
			// order.
			StreamWriter SaveFile = null;
			try {
				//餌纂葬菜
				string szPathName = GetPathName();
				if( !Directory.Exists( szPathName ) ) {
					Directory.CreateDirectory( szPathName );
				}

				//だ橉
				string szFileName = GetDetailFileName();
				FileLib.ForceDelete( szFileName );

				SaveFile = new StreamWriter( szFileName );

				foreach( dclv_DetailBase Detail in DetailList ) {
					Detail.WriteFile( SaveFile );
				}
			}
			catch( Exception exp ) {
				throw new ApplicationException( exp.Message );
			}
			finally {
				if ( SaveFile != null ) {
					SaveFile.Close();
				}
			}
		}

		/// <summary>
		/// お等煎 滲唳
		/// </summary>
		/// <param name="NewName"></param>
		public void Rename( string NewName ) {

			// The old path must be taken before NameTag changes, because GetPathName builds the
			// path from the current name. Renaming "Run1" to "Run2" moves "...\Air\Run1" to
			// "...\Air\Run2".
			string OldPathName = GetPathName();

			NameTag.FromHpdb( NewName );

			string szNewName = GetPathName();

			//檜葷檜 夥脯腎歷棻賊 餌纂葬菜 檜葷紫 夥策棻.
			if ( OldPathName != szNewName ) {
				// By this point NameTag already holds the new name, so a failed move leaves the
				// name and the folder out of step.
				Directory.Move( OldPathName, szNewName );
			}
		}

		/// <summary>
		/// 昧薯
		/// </summary>
		public void Remove() {
			// Parent must be a dclv_Category. GetPathName is called after the list removal and
			// still depends on Parent and the category's parent.
			dclv_Category Category = Parent as dclv_Category;
			Category.SessionList.Remove( this );

			//葛 餌纂葬菜 餉薯
			string szFolderName = GetPathName();
			FileLib.ForceDeleteDirectory( szFolderName );

		}
	}
}
