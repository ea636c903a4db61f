/*
 * Defines the base tree node for the scanner database and its HomePatrol specialization. Each node
 * keeps a parent link, its own ID item, the parent's ID item, and arrays of items for file records
 * and for the editor; ReadFile and WriteFile map a tab-separated line onto FileItems by position.
 * Ancestor lookups walk up the parent chain by level, and the modified flag lives only on the Root
 * ancestor, so Modified and SetAvoid need a Root above the node. HpDB_Node adds a reserve item,
 * the default item layout and avoid-file output as a tab-separated ID path.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;


namespace HomePatrol_Sentinel
{
	public class SntlDB_Node
	{
		private SntlDB_Node parent;

		private string szTitle;

		internal IdItem MyId;
		internal IdItem ParentId;

		internal NameTagItem NameTag;
		internal AvoidItem Avoid;
		internal DummyItem DummyAvoid;

		protected string CommandTag;
		protected ItemClass[] mFileItems;
		protected ItemClass[] mGuiItems;

		internal SDBN_LEVEL		Sdbn_Level;

		internal bool			EnableCopy;
		internal bool			EnableRename;
		internal bool			EnableAddFave;
		internal bool			EnableDelFave;
		internal bool			EnableAvoid;
		internal bool			EnableRvAvoid;
		internal bool			EnableDlFave;
		internal bool			EnableEditFave;
		internal bool			EnableRnameChannel;

		internal bool			bModified;

		internal virtual ItemClass[] FileItems
		{
			get { return mFileItems; }
			set { mFileItems = value; }
		}

		internal virtual ItemClass[] GuiItems
		{
			get { return mGuiItems; }
			set { mGuiItems = value; }
		}

		public SntlDB_Node()
			:this((SntlDB_Node)null)
		{}

		public SntlDB_Node( SntlDB_Node Parent )
		{
			MyId = new IdItem(this);
			ParentId = new IdItem(this);

			NameTag = new NameTagItem(this);
			Avoid = new AvoidItem(this);
			DummyAvoid = new DummyItem(this, "Avoid", "Off");

			parent = Parent;
			if ( Parent != null )
			{
				// The parent's own IdItem object replaces the one just created, so the child
				// shares it and sees later changes to the parent's ID.
				ParentId = Parent.MyId;
			}

			FileItems = null;
			GuiItems = null;
			CommandTag = "";

			Sdbn_Level = SDBN_LEVEL.Channel;
			bModified = false;

			EnableCopy = false;
			EnableRename = false;
			EnableAddFave = false;
			EnableDelFave = false;
			EnableAvoid = false;
			EnableRvAvoid = false;
			EnableDlFave = false;
			EnableRnameChannel = false;
			EnableEditFave = false;

			szTitle = "";
		}

		public virtual SntlDB_Node Parent
		{
			get { return parent; }
			set
			{
				// Assigning null keeps the old ParentId; only a non-null parent replaces it.
				if ( value != null )
				{
					ParentId = value.MyId;
				}
				parent = value;
			}
		}

		public SntlDB_Node ParentRoot
		{
			get
			{
				// The walk starts at this node, so a Root node returns itself, and the result is
				// null when no Root lies on the chain; the System and Department lookups below
				// work the same way.
				for ( SntlDB_Node parent = this; parent != null; parent = parent.parent )
				{
					if ( parent.Sdbn_Level == SDBN_LEVEL.Root )
					{
						return parent;
					}
				}
				return null;
			}
		}

		public SntlDB_Node ParentSystem
		{
			get
			{
				for ( SntlDB_Node parent = this; parent != null; parent = parent.parent )
				{
					if ( parent.Sdbn_Level == SDBN_LEVEL.System )
					{
						return parent;
					}
				}
				return null;
			}
		}

		public SntlDB_Node ParentDepartment
		{
			get
			{
				for ( SntlDB_Node parent = this; parent != null; parent = parent.parent )
				{
					if ( parent.Sdbn_Level == SDBN_LEVEL.Department )
					{
						return parent;
					}
				}
				return null;
			}
		}

		public bool Modified
		{
			get { return ParentRoot.bModified; }
			set { ParentRoot.bModified = value; }
		}

		public virtual SystemTypes SystemTypes
		{
			get
			{
				// Falls back to P25Standard when no System ancestor is an hpdbSystem.
				SystemTypes system_type = SystemTypes.P25Standard;
				hpdbSystem parent = this.ParentSystem as hpdbSystem;
				if (parent != null)
					system_type = parent.SystemType.SystemType;
				return system_type;
			}
		}


		public virtual string Title
		{
			get { return szTitle; }
			set { szTitle = value; }
		}

		public virtual Gui3state EnableFleetMap
		{
			get { return Gui3state.Invisible; }
		}

		public virtual Gui3state EnableBandPlan
		{
			get { return Gui3state.Invisible; }
		}

		public virtual void ReadFile( string CmdTag, string[] Parameter )
		{
			if ( CmdTag == CommandTag )
			{
				for ( int i = 0; i < FileItems.Length; i ++ )
				{
					// Parameter[0] holds the tag, so item i reads column i+1, and items past the
					// supplied columns keep their current values; e.g. a line with three columns
					// after the tag fills only the first three items.
					if ( i < Parameter.Length - 1 )
					{
						FileItems[i].FromHpdb( Parameter[ 1 + i ] );
					}
				}
			}
		}

		public virtual void WriteFile( StreamWriter hFile )
		{
			// Nodes without FileItems write nothing; otherwise the line is the tag followed by
			// each item's HPDB string, separated by tabs.
			if ( FileItems != null )
			{
				StringBuilder sb = new StringBuilder( CommandTag );
				foreach ( ItemClass item in FileItems )
				{
					sb.Append( "\t" + item.ToHpdbString() );
				}
				hFile.WriteLine( sb.ToString() );
			}
		}

		public virtual string GetCommandTag()
		{
			return CommandTag;
		}

		public override string ToString()
		{
			return NameTag.ToString();
		}

		public virtual bool IsAvoid()
		{
			return Avoid.Value;
		}

		public virtual void SetAvoid( bool value )
		{
			Avoid.Value = value;
			ParentRoot.bModified = true;
		}

		public virtual void AppendFavorite( FavoriteRoot FavoriteList )
		{
		}

		public virtual void Remove( FavoriteRoot FavoriteList )
		{
		}

		public virtual void ReviewAvoide()
		{
		}

		public virtual SntlDB_Node CreateFavorites( SntlDB_Node Parent )
		{
			return null;
		}

		public virtual String CreateDefaultName<T>(List<T> ExistNames)
		{
			return CreateDefaultName(ExistNames, ' ');
		}

		/// <summary>
		/// Builds Title, Separator and a four-digit number one above the highest number used by
		/// names that start with Title and split into exactly one more part than Title does. E.g.
		/// Title "Ch" with names "Ch 0002" and "Ch 0007" gives "Ch 0008"; with no match the result
		/// ends in 0000.
		/// </summary>
		public virtual String CreateDefaultName<T>(List<T> ExistNames, char Separator)
		{
			int value;
			string newNane;

			// 自分の名称とセパレータで区切られた文字列に分割し、要素数を調査する
			var sepFinds = this.Title.Split(Separator);
			var idx_finds	= sepFinds.Length;

			// 既存の名称リストを区切り文字で分割した要素数が自分の名称を分割した要素数に１足したものを要素数をリストする
			var idxList = new List<int>();
			foreach (T ExistName in ExistNames) {
				newNane	= ExistName.ToString();
				if (String.IsNullOrEmpty(newNane))
					continue;

				var sepNames	= newNane.Split(Separator);
				var idx_Name	= sepNames.Length;
				if (idx_Name == idx_finds + 1  &&	// 要素数が条件をパスしない場合はパスする
						newNane.IndexOf(this.Title) == 0  &&	// 自分の名称とベースが異なる場合はパスする
						int.TryParse(sepNames[idx_Name - 1], out value))	// 追加した数字が数字でない場合はパスする
					idxList.Add(value);
			}
			idxList.Sort();	// ソート

			// Zero is used when no name matched; otherwise the largest parsed number plus one.
			value = 0;
			if (idxList.Count > 0) {
				value = idxList[idxList.Count - 1];
				value++;
			}
			newNane = Title + Separator + value.ToString("0000");
			idxList.Clear();

			return newNane;
		}

		internal virtual ItemClass[] EditorItems
		{
			get { return this.GuiItems; }
		}

		public virtual string RowHeader( int row )
		{
			return row.ToString();
		}

		public virtual int RowHeadersWidth
		{
			get
			{
				return	88;
			}
		}

		public virtual bool CheckDuplicationNameTag( string name, bool bExceptMe )
		{
			return false;
		}
	}

//////////////////////////////////////////////////////////////////////////////
//	HomePatrol DB
//////////////////////////////////////////////////////////////////////////////
	public class HpDB_Node : SntlDB_Node
	{
		internal ReserveItem	Reserve;

		public HpDB_Node( HpDB_Node Parent )
			:base(Parent)
		{
			Initialize();
		}

		public HpDB_Node()
		{
			Initialize();
		}

		/// <summary>
		/// Both constructors run this, replacing the base defaults: FileItems becomes ID, parent
		/// ID, name and avoid in that column order, and avoid and add-favorite are enabled.
		/// </summary>
		private void Initialize()
		{
			Reserve = new ReserveItem(this);

			FileItems = new ItemClass[] { MyId, ParentId, NameTag, Avoid };
			GuiItems = new ItemClass[] { NameTag };

			Sdbn_Level = SDBN_LEVEL.Channel;

			EnableCopy = false;
			EnableRename = false;

			EnableAvoid = true;
			EnableAddFave = true;
		}

		/// <summary>
		/// Same positional mapping as the two-argument ReadFile: column i+1 goes into item i.
		/// </summary>
		public virtual void ReadFile( string CmdTag, IdItem MyId, IdItem ParentId, string[] Parameter )
		{
			if ( CmdTag == CommandTag )
			{
				for ( int i = 0; i < FileItems.Length; i ++ )
				{
					if ( i < Parameter.Length - 1 )
					{
						FileItems[i].FromHpdb( Parameter[ 1 + i ] );
					}
				}
			}
		}

		public virtual void WriteConfigFile( StreamWriter hFile )
		{}

		// 設定ファイルの読み込み
		public virtual void LoadAvoidFile( string CmdTag, List<string> Parameter )
		{
			// An entry with exactly one parameter marks this node as avoided; other counts leave
			// Avoid unchanged.
			if ( Parameter.Count == 1 )
			{
				Avoid.Value = true;
			}
		}

		// 設定ファイルの書き込み
		public virtual void WriteAvoidFile( StreamWriter hFile )
		{
			if ( Avoid.Value )
			{
				List<HpDB_Node> ParentList = new List<HpDB_Node>();

				HpDB_Node parent = this;
				// Inserting at the front gives a top-down path from the highest HpDB_Node ancestor
				// to this node, each written as its ID after the "Avoid" tag.
				do
				{
					ParentList.Insert( 0, parent );
					parent = parent.Parent as HpDB_Node;
				}
				while ( parent != null );

				// 書き出し
				StringBuilder sb = new StringBuilder( "Avoid" );
				foreach ( HpDB_Node item in ParentList )
				{
					sb.Append( "\t" + item.MyId.ToHpdbString() );
				}
				hFile.WriteLine( sb );
			}
		}

		public virtual string GetUsdTag()
		{
			return CommandTag;
		}
	}

}
