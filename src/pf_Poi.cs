/*
 * Reuses the latitude, longitude and range items of the current location node for a named point of
 * interest. It replaces the tag with "InterestingLocation" and puts NameTag first in both item
 * lists.
 */
using System;


namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Location setting.
    /// </summary>
    public class pf_Poi :pf_UserLocation
    {
        public pf_Poi(SntlDB_Node parent)
            : base(parent)
        {
            this.CommandTag = "InterestingLocation";
            this.FileItems = new ItemClass[]
            {
                this.NameTag,
                this.Latitude,
                this.Longitude,
                this.Range,
            };
            this.GuiItems = new ItemClass[]
            {
                this.NameTag,
                this.Latitude,
                this.Longitude,
                this.Range,
            };
        }
    }
}
