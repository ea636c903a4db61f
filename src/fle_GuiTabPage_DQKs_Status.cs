/*
 * A quick-key status page for one scanner system. It fills the inherited 100 check-box items from
 * the system's department quick-key list. For each key number it lists the departments using that
 * key, and for trunked systems also the sites.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    class fle_GuiTabPage_DQKs_Status : fle_GuiTabPage_QuickKeyStatus
    {
        hpdbSystem hpdbSystem;

        /// <summary>
        /// Supplies the default category word and group title; the other constructor does the work.
        /// </summary>
        public fle_GuiTabPage_DQKs_Status(hpdbSystem hpdbSystem) 
            : this(hpdbSystem, "Department", "Department Quick Keys Status in System")
        {            
        }

        public fle_GuiTabPage_DQKs_Status(hpdbSystem hpdbSystem, string ResourceName, string Group_Title)
        {
            this.hpdbSystem = hpdbSystem;
            // The base constructor has already built the controls. These items must be filled
            // before SetToControl runs, because it reads CheckBoxItems[i].Value for each of the
            // 100 boxes.
            for (int i = 0; i < CheckBoxItems.Length; ++i)
            {
                CheckBoxItems[i] = hpdbSystem.DqksStatus.QKeysList[i];
            }
            szResourceCategory = ResourceName;
            SetGroupTitle(Group_Title);
        }

        protected override List<string> ListupNames(int q_key)
        {
            List<string> nameList = new List<string>();
            // Conventional systems report their groups. Trunked systems report groups and sites.
            // Any other system type gets an empty list.
            if (hpdbSystem is hpdbConventional)
            {
                hpdbConventional system = hpdbSystem as hpdbConventional;
                foreach (hpdbCGroup group in system.CGroupList)
                {
                    if (group.QuickKey.KeyValue == q_key)
                    {
                        nameList.Add( "Dept : " + group.ToString() );
                    }
                }
            }
            else if (hpdbSystem is hpdbTrunk)
            {
                hpdbTrunk system = hpdbSystem as hpdbTrunk;
                foreach (hpdbTGroup group in system.TGroupList)
                {
                    if (group.QuickKey.KeyValue == q_key)
                    {
                        nameList.Add("Dept : " + group.ToString());
                    }
                }
                foreach (hpdbSite site in system.SiteList)
                {
                    if (site.QuickKey.KeyValue == q_key)
                    {
                        nameList.Add("Site : " + site.ToString());
                    }
                }
            }
            // Sorting puts all "Dept : " entries before "Site : " entries, because of the shared
            // prefixes; within each prefix, entries follow their names.
            nameList.Sort();

            return nameList;
        }
    }

}
