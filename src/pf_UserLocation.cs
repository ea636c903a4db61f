using System;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Current location setting.
    /// </summary>
    public class pf_UserLocation : SntlDB_Node
    {
        /// <summary>
        /// Latitude settings
        /// </summary>
        public LocationItem Latitude;
        /// <summary>
        /// Longitude setting
        /// </summary>
        public LocationItem Longitude;
        /// <summary>
        /// cange range setting
        /// </summary>
        public UserRangeItem Range;

        /// <summary>
        /// Current location, stored as latitude, longitude and range. The true or false argument
        /// tells latitude from longitude.
        /// </summary>
        public pf_UserLocation(SntlDB_Node parent)
            : base(parent)
        {
            this.Latitude = new LocationItem(this,true);
            this.Longitude =new LocationItem(this,false);
            this.Range = new UserRangeItem(this);

            this.CommandTag = "CurrentLocation";
            this.FileItems = new ItemClass[]
            {
                this.Latitude,
                this.Longitude,
                this.Range,
            };
        }

    }
}
