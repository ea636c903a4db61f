using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;

namespace HomePatrol_Sentinel
{
	/// <summary>
	/// Department of a system: a conventional group, a trunk group, a site, the lockout group or
	/// the unit ID group. It holds the location (a circle given by latitude, longitude and range,
	/// or a list of rectangles), the department quick key and the site settings.
	/// </summary>
	public class hpdbDepartment : HpDB_Node
	{
		internal GroupTypeItem GroupType;
		internal LocationItem Latitude;
		internal LocationItem Longitude;
		internal RangeItem GpsRange;
		internal LocationTypeItem LocType;
		internal DeptQuickKeyItem QuickKey;

		internal DepartmentModulationItem Modulation;
		internal DepartmentAttenuatorItem Attenuator;
		internal SiteP25WaitingTimetem P25WaitingTime;
		internal SiteP25ThresholdModeItem P25ThresholdMode;
		internal SiteP25ThresholdLevelItem P25ThresholdLevel;

		internal List<hpdbRectangle> Rectangles = new List<hpdbRectangle>();

		public hpdbDepartment(HpDB_Node parent)
			: base(parent)
		{
			GroupType = new GroupTypeItem(this);
			Latitude = new LocationItem(this, true);
			Longitude = new LocationItem(this, false);
			GpsRange = new RangeItem(this);
			LocType = new LocationTypeItem(this);
			QuickKey = new DeptQuickKeyItem(this);

			Modulation = new DepartmentModulationItem(this);
			Attenuator = new DepartmentAttenuatorItem(this);
			P25WaitingTime = new SiteP25WaitingTimetem(this);
			P25ThresholdMode = new SiteP25ThresholdModeItem(this);
			P25ThresholdLevel = new SiteP25ThresholdLevelItem(this);

			Sdbn_Level = SDBN_LEVEL.Department;
			Title = "Department";
			NameTag.Title = "Department Name";

			EnableCopy = false;
			EnableRename = false;
			EnableAvoid = true;
			EnableAddFave = true;
		}

		internal override ItemClass[] GuiItems
		{
			get
			{
				return new ItemClass[] { NameTag, Avoid, GroupType,
				LocType, Latitude, Longitude, GpsRange, QuickKey };
			}
		}

		/// <summary>
		/// チャンネル数
		/// </summary>
		public virtual int NumberOfChannels
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// Centre of the department in decimal degrees: the circle centre, or for a rectangles
		/// department the centre of the box around all its rectangles.
		/// </summary>
		public void GetCenterPosition(out decimal Latitude, out decimal Longitude)
		{
			Latitude = this.Latitude.Value;
			Longitude = this.Longitude.Value;

			if (LocType.LocationType != LocTypes.Rectangles || Rectangles.Count == 0)
			{
				return;
			}

			decimal north = decimal.MinValue;
			decimal south = decimal.MaxValue;
			decimal east = decimal.MinValue;
			decimal west = decimal.MaxValue;
			foreach (hpdbRectangle rect in Rectangles)
			{
				foreach (RectanglesItem lat in new RectanglesItem[] { rect.Latitude1, rect.Latitude2 })
				{
					decimal deg = LatitudeToDegree(lat.coordinate.LocationValue);
					north = Math.Max(north, deg);
					south = Math.Min(south, deg);
				}
				foreach (RectanglesItem lon in new RectanglesItem[] { rect.Longitude1, rect.Longitude2 })
				{
					decimal deg = LongitudeToDegree(lon.coordinate.LocationValue);
					east = Math.Max(east, deg);
					west = Math.Min(west, deg);
				}
			}
			Latitude = (north + south) / 2;
			Longitude = (east + west) / 2;
		}

		/// <summary>
		/// AntarcticCoordinate latitude (+90 degrees, 600000 per degree) to signed degrees.
		/// </summary>
		private static decimal LatitudeToDegree(UInt32 value)
		{
			return ((decimal)value - 54000000M) / 600000M;
		}

		/// <summary>
		/// AntarcticCoordinate longitude (west stored as 360 degrees minus its value) to signed
		/// degrees.
		/// </summary>
		private static decimal LongitudeToDegree(UInt32 value)
		{
			if (value < 108000000)
			{
				return (decimal)value / 600000M;
			}
			return ((decimal)value - 216000000M) / 600000M;
		}
	}
}
