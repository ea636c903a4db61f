namespace HomePatrol_Sentinel
{
	/// <summary>
	/// Discovery Log Visualizer helpers
	/// </summary>
	internal static class dclv
	{
		/// <summary>
		/// Returns the last non-empty part of a folder path
		/// </summary>
		/// <param name="folder"></param>
		/// <returns></returns>
		internal static string GetLastPart( string folder ) {
			// Returns null when the path is empty or holds only separators ('\' or '/'). A trailing
			// separator is skipped, so "C:\Logs\Run1\" gives "Run1".
			string szLastPart = null;
			string[] aszParts = folder.Split( new char[]{'\\', '/'} );
			for ( int i = aszParts.Length - 1; i >= 0; i-- ) {
				if ( !string.IsNullOrEmpty( aszParts[i] ) ) {
					szLastPart = aszParts[i];
					break;
				}
			}
			return szLastPart;
		}
	}
}
