/*
 * One category folder of a discovery-log collection, holding one session per subfolder. Setup
 * picks the session type from the category's own folder name, Conventional or Trunk. Load then
 * reads each session's run information once, and Remove passes removal on to every session.
 */
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    public class dclv_Category : HpDB_Node
    {
        public List<dclv_Session_Base> SessionList;
        protected bool bLoaded;

        //==========================================================
        // Constructor
        //==========================================================
        public dclv_Category(HpDB_Node parent) : base(parent)
        {
            SessionList = new List<dclv_Session_Base>();
            this.Title = "Collection";
        }

        public void Setup(string szPathName)
        {
            string[] folders = System.IO.Directory.GetDirectories(szPathName);

            // A folder with any other name adds no sessions.
            string szPart = dclv.GetLastPart(szPathName);
            if (szPart == "Conventional")
            {
                foreach(var folder in folders)
                {
                    var Session = new dclv_Session_Conv(this);
                    // Each session is listed before its Setup reads the folder.
                    SessionList.Add(Session);
                    Session.Setup(folder);
                }
            }
            else if (szPart == "Trunk")
            {
                foreach(var folder in folders)
                {
                    var Session = new dclv_Session_Trunk(this);
                    SessionList.Add(Session);
                    Session.Setup(folder);
                }
            }
        }

        public void Load()
        {
            // Later calls do nothing, even if sessions were added since the first load.
            if (bLoaded) return;

            foreach (var session in SessionList)
            {
                session.LoadRunInfo();
            }
            bLoaded = true;
        }

        internal override ItemClass[] GuiItems
        {
            get
            {
                var itemarray = new ItemClass[]
	            {
	                NameTag,
	            };
                return itemarray;
            }
        }

        /// <summary>
        /// Parent must be a dclv_Collection; the path is the collection's folder plus this
        /// category's name.
        /// </summary>
        private string GetPathName()
        {
            string szPath;
            dclv_Collection Collection = Parent as dclv_Collection;
            szPath = Collection.GetPathName() + "\\" + NameTag.ToString();
            return szPath;
        }

        //=========================
        // Remove, Rename
        //=========================
        public void Remove()
        {
            string szRemovePath = GetPathName();

            // Walks from the last session to the first, so if a session's Remove takes it out of
            // SessionList, the indices still to visit stay valid.
            for (var i = SessionList.Count - 1; i >= 0; i--)
            {
                var session = SessionList[i];
                session.Remove();
            }

        }
    }
}
