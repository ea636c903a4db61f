/*
 * Holds the scanner information record that is read from and written to scanner.inf in a given
 * directory: buyer name, ESN, firmware, registration, reserve, zip-code, city-name and Wi-Fi
 * versions. Loading scans every line, splits it on tabs and hands each line tagged "Scanner" to
 * ReadFile, which fills FileItems by position. Saving writes a file header and then one tagged
 * line built from the same FileItems. The properties expose four of these items as strings.
 */
using System;
using System.IO;
using System.Text;

namespace HomePatrol_Sentinel
{
	// scanner.inf : 読み取りファイルデータベース
	public class FileHpInfo : HpDB_Node
	{
		internal HpiBuyerNameItem			HpiBuyerName;
		internal HpiEsnItem					HpiEsn;
		internal HpiFirmwareVersionItem		HpiFirmwareVersion;
		internal HpiFirmwareVersionItem		HpiZipCodesVersion;
		internal HpiFirmwareVersionItem		HpiCityNamesVersion;
		internal HpiRegistrationItem		HpiRegistration;
		internal HpiFirmwareVersionItem		HpiWifiVersion;

		public FileHpInfo()
			:this(null)
		{}

		public FileHpInfo( HpDB_Node Parent )
		{
			HpiBuyerName = new HpiBuyerNameItem(this);
			HpiEsn = new HpiEsnItem(this);
			HpiFirmwareVersion = new HpiFirmwareVersionItem(this);
			HpiRegistration = new HpiRegistrationItem(this);
			HpiZipCodesVersion = new HpiFirmwareVersionItem(this);
			HpiCityNamesVersion = new HpiFirmwareVersionItem(this);
			HpiWifiVersion = new HpiFirmwareVersionItem(this);
			Reserve = new ReserveItem(this);

			this.Parent = Parent;

			// This order sets the column order of the tab-separated record for both reading and
			// writing, so Reserve sits fifth, between registration and the zip-code version.
			FileItems = new ItemClass[]
			{
				HpiBuyerName,
				HpiEsn,
				HpiFirmwareVersion,
				HpiRegistration,
				Reserve,
				HpiZipCodesVersion,
				HpiCityNamesVersion,
				HpiWifiVersion
			};
			GuiItems = new ItemClass[]
			{};

			CommandTag = "Scanner";
		}

		public bool LoadFromHomePatrol( string Dir )
		{
			bool bRet = false;

			string Path = Dir + @"\scanner.inf";
			StreamReader Reader = null;

			try
			{
				if ( File.Exists( Path ) )
				{
					Reader = new StreamReader( Path, Encoding.ASCII );
					string line;
					while ( (line = Reader.ReadLine()) != null )
					{
						string[] items = line.Split( '\t' );

						// If several Scanner lines exist, each is parsed in turn, so the last one
						// wins for every column it supplies.
						if ( items[0] == CommandTag )
						{
							ReadFile( items[0], null, null, items );
							bRet = true;
						}
					}
				}
			}
			catch ( Exception e )
			{
				// Any I/O or parse failure surfaces as an ApplicationException that carries only
				// the original message.
				throw new ApplicationException( e.Message );
			}
			finally
			{
				if ( Reader != null )
				{
					Reader.Close();
				}
			}

			return bRet;
		}

		public bool SaveToHomePatrol( string Dir )
		{
			bool bRet = false;

			string Path = Dir + @"\scanner.inf";
			StreamWriter Writer = null;

			try
			{
				// Opens in overwrite mode, so the header and a new record replace any
				// existing content.
				Writer = new StreamWriter( Path, false, Encoding.ASCII );

				SntlFileHeader.Write( Writer, SntlFileType.HomePatrol_Info );

				WriteFile( Writer );
			}
			catch ( Exception e )
			{
				throw new ApplicationException( e.Message );
			}
			finally
			{
				if ( Writer != null )
				{
					Writer.Close();
				}
			}

			return bRet;
		}

		public string BuyerName
		{
			get { return HpiBuyerName.ToString(); }
		}

		public string Esn
		{
			get { return HpiEsn.ToString(); }
		}

		public string Firmware
		{
			get { return HpiFirmwareVersion.ToString(); }
		}

		public string Registration
		{
			get { return HpiRegistration.ToString(); }
		}
	}
}
