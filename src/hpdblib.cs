using System;
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Common library
    /// </summary>
    public static class hpdblib
    {
        /// <summary>
        /// Gets ID_TYPE string
        /// </summary>
        /// <param name="type">ID_TYPE</param>
        /// <returns>ID_TYPE</returns>
        public static string GetIdString(ID_TYPE type)
        {
            // Indexes into id_type_msg. A value outside the array gives "UndefineId" instead of
            // throwing.
            int index = (int)type;
            if (0 <= index && index < id_type_msg.Length)
            {
                return id_type_msg[index];
            }
            else
            {
                return "UndefineId";
            }
        }
        /// <summary>
        /// Gets ID_TYPE from string
        /// </summary>
        /// <param name="sz">string</param>
        /// <returns>ID_TYPE</returns>
        public static ID_TYPE MatchIdTtype(string sz)
        {
            // Exact, case-sensitive match. Text that is not found gives ID_TYPE.MaxId.
            int index = 0;
            foreach (string s in id_type_msg)
            {
                if (s == sz)
                {
                    return (ID_TYPE)index;
                }
                index++;
            }
            return ID_TYPE.MaxId;
        }
        /// <summary>
        /// Searches a node by its ID.
        /// </summary>
        /// <typeparam name="T">Type</typeparam>
        /// <param name="id">ID to search for</param>
        /// <param name="List">Node list</param>
        /// <returns>Matching node, or null</returns>
        public static T Search<T>(IdItem id,List<T> List) where T : HpDB_Node
        {
            foreach (T node in List)
            {
                // The type and the value must both match. The first match in list order is
                // returned.
                if (node.MyId.IdType == id.IdType && node.MyId.Value == id.Value)
                {
                    return node;
                }
            }
            return null;
        }
        public static T Search<T>(string id, List<T> List) where T : HpDB_Node
        {
            foreach (T node in List)
            {
                if (node.MyId.ToString() == id)
                {
                    return node;
                }
            }
            return null;
        }
        /// <summary>
        /// ID type list.
        /// </summary>
        static string[] id_type_msg =
        {
            "StateId","CountyId","AgencyId","TrunkId","CGroupId",
            "CFreqId","SiteId","TFreqId","TGroupId","Tid",
            "CountryId","UGroup","Uid","LGroup","SrchId",
            "SameId","ToneOutId","BandId"
        };
    }
}
