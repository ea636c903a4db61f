/*
 * A quick-key status page for a favorites list. It takes the list's system quick-key items from
 * its favorites configuration, looked up by display name, and names the systems in the list that
 * use each key.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace HomePatrol_Sentinel
{
    class fle_GuiTabPage_SQKs_Status : fle_GuiTabPage_QuickKeyStatus
    {
        FavoriteRoot Favorites;
        pf_FaveList  fav_config;

        public fle_GuiTabPage_SQKs_Status(FavoriteRoot Favorites)
        {
            this.Favorites = Favorites;
            // The configuration is found by the list's display name, so the page reflects whatever
            // configuration is stored under that name.
            fav_config = Database.FavoriteDatabase.GetFavoriteConfig(Favorites.DispName.ToString());
            for (int i = 0; i < CheckBoxItems.Length; ++i)
            {
                CheckBoxItems[i] = fav_config.SQKeyStatus[i];
            }
            szResourceCategory = "System";
            SetGroupTitle("System Quick Keys Status in Favorites List");
        }

        protected override List<string> ListupNames(int q_key)
        {
            List<string> nameList = new List<string>();
            // Only systems in this favorites list are checked; matches are shown sorted by their
            // text.
            foreach (hpdbSystem sys in Favorites.flSystemList)
            {
                if (sys.QuickKey.KeyValue == q_key)
                {
                    nameList.Add(sys.ToString());
                }
            }
            nameList.Sort();
            return nameList;
        }
    }

}
