/*
 * Orders file paths by last write time for non-generic sorting. Nulls come first, then paths to
 * files that do not exist, then existing files from oldest to newest.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.IO;

namespace HomePatrol_Sentinel
{
	/// <summary>
	/// ICompare のImplementクラスでファイルリストのTimeStampをComareします
	/// </summary>
	public class dclv_TimeStampCompare : IComparer
	{
		/// <summary>
		/// Implement IComparer Interface
		/// </summary>
		/// <param name="x">Comapre of X</param>
		/// <param name="y">Comapre of Y</param>
		/// <returns>Comapre results</returns>
		public int Compare(object x, object y)
		{
			// 引数がnullならfixed
			string x1 = x as string;
			// Any argument that is not a string is treated the same as null.
			string y1 = y as string;
			if ((x1 == null) && (y1 == null))
			{
				return 0;
			}
			if ((x1 == null) && (y1 != null))
			{
				return (-1);
			}
			if ((x1 != null) && (y1 == null))
			{
				return (1);
			}

			// Missing files sort before existing ones and tie with each other.
			bool XEXIST = File.Exists(x1);
			bool YEXIST = File.Exists(y1);

			// ファイルが存在しなければ
			if ((XEXIST == false) && (YEXIST == false))
			{
				return 0;
			}
			if ((XEXIST == false) && (YEXIST != false))
			{
				return (-1);
			}
			if ((XEXIST != false) && (YEXIST == false))
			{
				return (1);
			}

			//Fileのタイムスタンプを比較
			FileInfo X = new FileInfo(x1);
			FileInfo Y = new FileInfo(y1);

			// LastWriteTime is in local time, and the earlier write sorts first.
			DateTime XTIME = X.LastWriteTime;
			DateTime YTIME = Y.LastWriteTime;
			return DateTime.Compare(XTIME, YTIME);
		}

	}
}
