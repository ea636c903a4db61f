using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// pf_FaveListArrary class. Inherects SntlDB_Node class.
    /// </summary>
    public class pf_FaveListArrary : SntlDB_Node
    {

        #region Properties

        /// <summary>
        /// Gets the list of favorites list.
        /// </summary>
        public List<pf_FaveList> List;

        #endregion

        #region Constructor

        /// <summary>
        /// Constructor.
        /// </summary>
        public pf_FaveListArrary() : this(null) { }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="parent"></param>
        public pf_FaveListArrary(SntlDB_Node parent) : base(parent)
        {
            List = new List<pf_FaveList>();
            CommandTag = "F-1ist";
            FileItems = null;
            GuiItems = null;
        }
        #endregion

        /// <summary>
        /// Reads a favorites list configurations text file.
        /// </summary>
        /// <param name="CmdTag"></param>
        /// <param name="Parameter"></param>
        public override void ReadFile(string CmdTag, string[] Parameter)
        {
            if (CmdTag == CommandTag)
            {
                // Entries are parented to this collection's parent rather than to the collection
                // itself.
                pf_FaveList flst = new pf_FaveList(Parent);
                flst.ReadFile(CmdTag, Parameter);
                List.Add(flst);
            }
        }

        /// <summary>
        /// Writes a favorites list configurations txt file.
        /// </summary>
        /// <param name="hFile"></param>
        public override void WriteFile(StreamWriter hFile)
        {
            foreach (pf_FaveList flst in List)
            {
                flst.WriteFile(hFile);
            }
        }

        /// <summary>
        /// Writes a favorites list configurations profile file.
        /// </summary>
        /// <param name="hFile"></param>
        public void WriteProfile(StreamWriter hFile)
        {
            foreach (pf_FaveList flst in List)
            {
                // Lists not marked for download are left out, so the profile file lists only
                // downloaded ones.
                if (flst.DL_FList.Value)
                {
                    flst.WriteFile(hFile);
                }
            }
        }

        /// <summary>
        /// Sets up a favorite configuration.
        /// </summary>
        /// <param name="Source"></param>
        public void SetupDownloadState(pf_FaveListArrary Source)
        {
            foreach (pf_FaveList flst in List)
            {
                // Download is set from whether the name appears in Source at all, and monitor from
                // Source's own flag, both looked up by name.
                flst.DL_FList.Value = Source.IsExist(flst.UserName.ToString());
                flst.flMonitor.Value = Source.IsMonitor(flst.UserName.ToString());
            }
        }

        /// <summary>
        /// Checks if the favorites name is in the favorites configuration.
        /// </summary>
        /// <param name="UserName"></param>
        /// <returns></returns>
        public bool IsExist(string UserName)
        {
            foreach (pf_FaveList flst in List)
            {
                if (flst.UserName.ToString() == UserName) return true;
            }
            return false;
        }

        /// <summary>
        /// Checks if the favorites list is on the monitor configuration.
        /// </summary>
        /// <param name="UserName"></param>
        /// <returns></returns>
        public bool IsMonitor(string UserName)
        {
            foreach (pf_FaveList flst in List)
            {
                // The first entry with that name decides; a name not found counts as not
                // monitored.
                if (flst.UserName.ToString() == UserName) return flst.flMonitor.Value;
            }
            return false;
        }

        /// <summary>
        /// Clears the download property of every favorites list.
        /// </summary>
        public void ClearDownload()
        {
            foreach (pf_FaveList flst in List)
            {
                // Goes through the Download property, so only lists that change are marked
                // modified.
                flst.Download = false;
            }
        }

        /// <summary>
        /// Gets the number of favorites list checked for download.
        /// </summary>
        /// <returns></returns>
        public int HowManyIsDL_On()
        {
            int cnt = 0;
            foreach (pf_FaveList flst in List)
            {
                if (flst.DL_FList.Value) cnt++;
            }
            return cnt;
        }
    }
}
