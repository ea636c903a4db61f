/*
 * Stores and converts map coordinates held as unsigned counts of ten-thousandths of a minute,
 * 600000 per degree. Latitude is offset by 90 degrees so 54000000 is the equator, and longitude
 * runs east from 0 to 216000000, with west values stored as 360 plus the value.
 * AntarcticCoordinate parses and prints one value as decimal degrees or as degrees, minutes and
 * seconds, using S_LOCATION to split that text; hpdbRectangle holds four such corner values as a
 * file node, and Rectangle builds a box round a point and tests whether a stored rectangle
 * overlaps it.
 */
using System;

namespace HomePatrol_Sentinel
{
    public class hpdbRectangle : HpDB_Node
    {
        /// <summary>
        /// Corner 1 is top left and corner 2 bottom right; the true or false given when each item
        /// is built marks latitude or longitude.
        /// </summary>
        internal RectanglesItem Latitude1;
        internal RectanglesItem Longitude1;
        internal RectanglesItem Latitude2;
        internal RectanglesItem Longitude2;

        public hpdbRectangle()
          : this( null )
        {
        }

        public hpdbRectangle(HpDB_Node parent)
          : base(parent)
        {
            Initialize();
        }

        private void Initialize()
        {
            Latitude1 = new RectanglesItem(this, true);
            Longitude1 = new RectanglesItem(this, false);
            Latitude2 = new RectanglesItem(this, true);
            Longitude2 = new RectanglesItem(this, false);
            Latitude1.Title = "Latitude (Top Left)";
            Longitude1.Title = "Longitude (Top Left)";
            Latitude2.Title = "Latitude (Bottom Right)";
            Longitude2.Title = "Longitude (Bottom Right)";

            CommandTag = "Rectangle";
            Sdbn_Level = SDBN_LEVEL.Channel;
            Title = "Rectangle";
            // The file form has Reserve before the four corners, while the GUI lists only the
            // corners.
            mFileItems = new ItemClass[]
                            {
                                Reserve,
                                Latitude1,
                                Longitude1,
                                Latitude2,
                                Longitude2,
                            };

            mGuiItems = new ItemClass[]
                            {
                                Latitude1,
                                Longitude1,
                                Latitude2,
                                Longitude2,
                            };
        }

        /// <summary>
        /// Builds a new rectangle under parent and copies each corner through its file text, so the
        /// copy has its own items.
        /// </summary>
        public hpdbRectangle Clone(HpDB_Node parent)
        {
            hpdbRectangle rect = new hpdbRectangle(parent);

            rect.Latitude1.FromHpdb(this.Latitude1.ToHpdbString());
            rect.Longitude1.FromHpdb(this.Longitude1.ToHpdbString());
            rect.Latitude2.FromHpdb(this.Latitude2.ToHpdbString());
            rect.Longitude2.FromHpdb(this.Longitude2.ToHpdbString());

            return rect;
        }

        /// <summary>
        /// Returns a rectangle with default corners whose Parent is set to the given node; no
        /// corner values are taken from this one.
        /// </summary>
        public override SntlDB_Node CreateFavorites(SntlDB_Node Parent)
        {
            SntlDB_Node valTmp;
            valTmp = new hpdbRectangle();

            valTmp.Parent = Parent;
            return valTmp;
        }
    }

    /// <summary>
    /// One latitude or longitude value in the encoded form; bLatitude picks which conversion each
    /// method uses.
    /// </summary>
    public class AntarcticCoordinate
    {
        internal bool bLatitude;
        internal UInt32 LocationValue;

        internal AntarcticCoordinate(bool bLatitude)
        {
            this.bLatitude = bLatitude;
            // Both defaults are 0 degrees: 54000000 for latitude, 0 for longitude.
            if (bLatitude)
            {
                LocationValue = (UInt32)(54000000);
            }
            else
            {
                LocationValue = 0;
            }
        }

        /// <summary>
        /// The display form follows Database.LocationFormat: Dms gives text like 35 30'07.40, any
        /// other setting gives decimal degrees with six places.
        /// </summary>
        public override string ToString()
        {
            String retStr;

            if (bLatitude)
            {
                if (Database.LocationFormat == LocFormat.Dms)
                {
                    retStr = _conv_latitude_to_dms(LocationValue);
                }
                else
                {
                    retStr = _conv_latitude_to_deg(LocationValue);
                }
            }
            else
            {
                if (Database.LocationFormat == LocFormat.Dms)
                {
                    retStr = _conv_longitude_to_dms(LocationValue);
                }
                else
                {
                    retStr = _conv_longitude_to_deg(LocationValue);
                }
            }

            return retStr;
        }

	    internal String ToDegString()
	    {
            String retStr;

            if (bLatitude)
            {
                retStr = _conv_latitude_to_deg(LocationValue);
            }
            else
            {
                retStr = _conv_longitude_to_deg(LocationValue);
            }

		    return retStr;
	    }

	    /// <summary>
	    /// The file form is always decimal degrees, whatever the display setting.
	    /// </summary>
	    internal String ToHpdbString()
	    {
		    return ToDegString();
	    }

	    /// <summary>
	    /// Text containing a space is read as degrees, minutes and seconds, anything else as
	    /// decimal degrees. On failure LocationValue is still overwritten, with 54000000 for
	    /// latitude or 0 for longitude.
	    /// </summary>
	    internal bool TryParse(String buff)
	    {
		    bool result;

            if (bLatitude)
            {
                if (buff.IndexOf(' ') >= 0)
                {
                    result = _conv_dms_to_latitude(out LocationValue, buff);
                }
                else
                {
                    result = _conv_deg_to_latitude(out LocationValue, buff);
                }
            }
            else
            {
                if (buff.IndexOf(' ') >= 0)
                {
                    result = _conv_dms_to_longitude(out LocationValue, buff);
                }
                else
                {
                    result = _conv_deg_to_longitude(out LocationValue, buff);
                }
            }

		    return result;
	    }

	    /// <summary>
	    /// Reads decimal degrees only and ignores the result, so unreadable text leaves the default
	    /// 54000000 or 0.
	    /// </summary>
	    internal void TryParseFromHpdb(String buff)
	    {
            if (bLatitude)
            {
                _conv_deg_to_latitude(out LocationValue, buff);
            }
            else
            {
                _conv_deg_to_longitude(out LocationValue, buff);
            }
	    }

	    /// <summary>
	    /// Same parsing as TryParse but into a local, so LocationValue is left unchanged.
	    /// </summary>
	    internal bool IsValidated(String buff)
	    {
		    bool result;
            UInt32 dat;

            if (bLatitude)
            {
                if (buff.IndexOf(' ') >= 0)
                {
                    result = _conv_dms_to_latitude(out dat, buff);
                }
                else
                {
                    result = _conv_deg_to_latitude(out dat, buff);
                }
            }
            else
            {
                if (buff.IndexOf(' ') >= 0)
                {
                    result = _conv_dms_to_longitude(out dat, buff);
                }
                else
                {
                    result = _conv_deg_to_longitude(out dat, buff);
                }
            }

		    return result;
	    }

	    /// <summary>
	    /// Example: 75301234 is 21301234 above the equator; 1234 ten-thousandths of a minute times
	    /// 6 is 7404 thousandths of a second, rounded to 740 hundredths, giving seconds 07 and
	    /// hundredths 40; the 2130 whole minutes give 35 degrees 30, so the text is 35 30'07.40.
	    /// </summary>
	    internal static String _conv_latitude_to_dms(UInt32 dat)
	    {
            Boolean bNorth;
            UInt16 us;
            UInt16 tenth;
            UInt16 s;
            Int16 d;
            String txt = null;

            // Below 54000000 is south: the distance is taken from the equator and a minus sign is
            // added.
            if (dat < 54000000)
            {
                dat = 54000000 - dat;
                bNorth = false;
            }
            else
            {
                dat -= 54000000;
                bNorth = true;
            }

            tenth = (UInt16)(dat % 10000 * 6);
            // Rounds on the last digit, e.g. 7405 becomes 7415 and then 741.
            if ((tenth % 10) >= 5)
            {
                tenth += 10;
            }
            tenth /= 10;

            // After this s holds hundredths of a second and tenth holds whole seconds.
            s = (UInt16)(tenth % 100);
            tenth /= 100;

            dat /= 10000;
            us = (UInt16)(dat % 60);
            d = (Int16)(dat / 60);

            if (bNorth)
            {
                txt = d.ToString() + " " + us.ToString("d2") + "'" + tenth.ToString("d2") + "." + s.ToString("d2");
            }
            else
            {
                txt = "-" + d.ToString() + " " + us.ToString("d2") + "'" + tenth.ToString("d2") + "." + s.ToString("d2");
            }

            return txt;
	    }

	    /// <summary>
	    /// Inverse of the above, e.g. 35 30'07.40 gives 2130 minutes, i.e. 21300000, plus 740
	    /// hundredths times 1000 / 60 = 12333, rounded to 1233, so 21301233 above the equator,
	    /// stored as 75301233.
	    /// </summary>
	    internal static bool _conv_dms_to_latitude(out UInt32 dat, String buff)
	    {
            // dat is set before any check, so every failure returns the equator value.
            dat = 54000000;
		    Boolean Success;
            UInt32 result;
            UInt32 minute;
		    S_LOCATION loc;

            if (S_LOCATION.TryParse(buff, out loc) == true)
            {
                // Minutes or seconds of 60 or more, and hundredths of 100 or more, are refused.
                if (loc.minute >= 60) return false;
                if (loc.second >= 60) return false;
                if (loc.ms >= 100) return false;

                result = loc.degree * 60 + loc.minute; //dddmm
                result *= 10000; //d m.mmmm
                minute = loc.second* 100 + loc.ms; //ss.ss = mm.mmmm
                minute *= 1000; //mm.mmmm000
                minute /= 60; //0.mmmmmm00
                minute = (minute + 5) / 10;
                result += minute;

                // More than 90 degrees from the equator is refused; exactly 90 is allowed.
                if (result > 54000000) return false;

                if (loc.pol == true)
                {
                    dat = result + 54000000;
                }
                else
                {
                    dat = 54000000 - result;
                }

                Success = true;
            }
            else
            {
                Success = false;
            }

            return Success;
        }

	    /// <summary>
	    /// Values at or above 108000000 are west: they become the distance back from 216000000 and
	    /// get a minus sign; 0 and everything below 108000000 is east.
	    /// </summary>
	    internal static String _conv_longitude_to_dms(UInt32 dat)
	    {
            Boolean bEast;
            UInt16 us;
            UInt16 tenth;
            UInt16 s;
            Int32 d;
            String txt = null;

            if (dat == 0)
            {
                bEast = true;
            }
            else if (dat < 108000000)
            {
                bEast = true;
            }
            else
            {
                dat = 216000000 - dat;
                bEast = false;
            }

            tenth = (UInt16)(dat % 10000 * 6);
            if ((tenth % 10) >= 5)
            {
                tenth += 10;
            }
            tenth /= 10;

            dat /= 10000;
            us = (UInt16)(dat % 60);
            d = (Int32)(dat / 60);
            s = (UInt16)(tenth % 100);
            tenth /= 100;
 
            if (bEast == true)
            {
                txt = d.ToString() + " " + us.ToString("d2") + "'" + tenth.ToString("d2") + "." + s.ToString("d2");
            }
            else
            {
                txt = "-" + d.ToString() + " " + us.ToString("d2") + "'" + tenth.ToString("d2") + "." + s.ToString("d2");
            }

            return txt;
	    }

	    /// <summary>
	    /// Same steps as the latitude version but with a 180 degree limit, and west values are
	    /// stored as 216000000 minus the distance.
	    /// </summary>
	    internal static bool _conv_dms_to_longitude(out UInt32 dat, String buff)
	    {
            dat = 0;
		    Boolean Success;
            UInt32 result;
            UInt32 minute;
		    S_LOCATION loc;

            if (S_LOCATION.TryParse(buff, out loc) == true)
            {
                if (loc.minute >= 60) return false;
                if (loc.second >= 60) return false;
                if (loc.ms >= 100) return false;

                result = loc.degree * 60 + loc.minute; //dddmm00
                result *= 10000; //d m.mmmm
                minute = loc.second * 100 + loc.ms; //ss.ss = mm.mmmm
                minute *= 1000; //mm.mmmm000
                minute /= 60; //0.mmmmmm00
                minute = (minute + 5) / 10;
                result += minute;

                if (result > 108000000) return false;

                if (loc.pol == false)
                {
                    dat = 216000000 - result;
                }
                else
                {
                    dat = result;
                }

                // West zero (-0 00'00.00) would give 216000000, the same meridian as 0, so it is
                // folded to 0.
                if (dat == 216000000)
                {
                    dat = 0;
                }

                Success = true;
            }
            else
            {
                Success = false;
            }

            return Success;
        }

	    /// <summary>
	    /// Subtracts the equator offset and divides by 600000, e.g. 75300000 gives 21300000 /
	    /// 600000 = 35.500000; below the offset the sign is negative.
	    /// </summary>
	    private static String _conv_latitude_to_deg(UInt32 dat)
	    {
            Decimal val;
            Int32 Sig;

            if (dat < 54000000)
            {
                dat = 54000000 - dat;
                Sig = -1;
            }
            else
            {
                dat -= 54000000;
                Sig = 1;
            }

		    val = dat * Sig;
		    val /= 600000.0M;

            return val.ToString("F6");
	    }


    	/// <summary>
    	/// Adds 90 and scales by 600000 with rounding, e.g. -35.5 gives 54.5 * 600000 = 32700000;
    	/// text beyond 90 either way fails and leaves 54000000.
    	/// </summary>
    	private static bool _conv_deg_to_latitude(out UInt32 dat, String buff)
	    {
            dat = 54000000;

    		Double val;

		    // Double.TryParse uses the current culture, so the decimal separator follows the
		    // machine settings.
		    if (Double.TryParse(buff, out val))
		    {
			    if (Math.Abs(val) > 90.0) return false;
                dat = (UInt32)((val + 90.0) * 60 * 10000 + 0.5);
		    }
		    else
		    {
			    return false;
		    }

		    return true;
	    }


        /// <summary>
        /// Example: 144000000 is at or above 108000000, so 216000000 - 144000000 = 72000000 and the
        /// result is -120.000000; 108000000 itself prints as -180.000000.
        /// </summary>
        private static String _conv_longitude_to_deg(uint dat)
        {//eastern hemisphere = 108000000
            Decimal val;
            Int32 Sig;

            if (dat == 0)
            {
                Sig = 1;
            }
            else if (dat < 108000000)
            {
                Sig = 1;
            }
            else
            {
                dat = 216000000 - dat;
                Sig = -1;
            }

            val = dat * Sig;
            val /= 600000.0M;

            return val.ToString("F6");
        }


        /// <summary>
        /// Negative input is stored as 360 plus the value, e.g. -120 gives 240 * 600000 =
        /// 144000000, and +180 and -180 both give 108000000.
        /// </summary>
        private static bool _conv_deg_to_longitude(out UInt32 dat, String buff)
        {
            dat = 0;

            Double val;

            if (Double.TryParse(buff, out val))
            {
                if (Math.Abs(val) > 180.0) return false;
                if (val >= 0.0)
                {
                    dat = (UInt32)(val * 60.0 * 10000 + 0.5);
                }
                else
                {
                    dat = (UInt32)((360.0 + val) * 60.0 * 10000 + 0.5);
                }
            }
            else
            {
                return false;
            }

            // A tiny negative value can round up to 216000000, e.g. -0.0000001 gives 359.9999999 *
            // 600000 + 0.5, about 216000000.4; it is folded to 0 as the same meridian.
            if (dat == 216000000)
            {
                dat = 0;
            }

            return true;
        }
    }
 
    /// <summary>
    /// Parsed parts of a DMS text: pol is true for north or east, degree and minute are whole
    /// numbers, second is whole seconds and ms is hundredths of a second.
    /// </summary>
    class S_LOCATION
    {
        internal Boolean pol;
        internal UInt32 degree;
        internal UInt32 minute;
        internal UInt32 second;
        internal UInt32 ms;

        public S_LOCATION()
        {
            pol = false;
            degree = 0;
            minute = 0;
            second = 0;
            ms = 0;
        }

        internal static bool TryParse(String buff, out S_LOCATION loc)
        {
            Boolean bSuccess = true;
            Int32 i = 0;
            UInt32 ut = 0;
            Decimal d = 0;

            loc = new S_LOCATION();

            // Splits on spaces and apostrophes, so 35 30'07.40 gives three parts; an extra space
            // after the apostrophe makes an empty fourth part, which fails.
            string[] arr = buff.Split(new char[] { ' ', '\'' });
            // One to three parts are allowed and missing parts stay 0, e.g. 35 30 reads as 35
            // degrees 30 minutes.
            bSuccess = (arr.Length >= 1) && (arr.Length <= 3);

            if (arr.Length >= 1)
            {
                bSuccess &= Int32.TryParse(arr[0], out i);
            }

            if (arr.Length >= 2)
            {
                bSuccess &= UInt32.TryParse(arr[1], out ut);
            }

            if (arr.Length >= 3)
            {
                bSuccess &= Decimal.TryParse(arr[2], out d);
            }

            if (bSuccess == true)
            {
		        // The sign comes from the first character rather than the parsed degree, so -0 30
		        // still counts as south or west.
		        if (buff[0] != '-')
                {
			        loc.pol = true;
			        loc.degree = (UInt32)(i);
		        }
		        else
		        {
			        loc.pol = false;
			        loc.degree = (UInt32)(-i);
		        }

		        loc.minute = (UInt32)(ut);
		        loc.second = (UInt32)(d);
		        // Hundredths are truncated, e.g. 7.456 gives second 7 and ms 45.
		        loc.ms = (UInt32)((d - (Decimal)loc.second) * 100);
            }

            return bSuccess;
        }
    }

    /// <summary>
    /// A search box in the encoded units, built round a point; x is longitude and y latitude, with
    /// y1 the top edge and x1 the left edge.
    /// </summary>
    public class Rectangle
    {
        public UInt32 x1
        {
            get;
            set;
        }

        public UInt32 y1
        {
            get;
            set;
        }

        public UInt32 x2
        {
            get;
            set;
        }

        public UInt32 y2
        {
            get;
            set;
        }

        /// <summary>
        /// Latitude and longitude come in decimal degrees. Example for latitude 35 and radius 10:
        /// lat is 125 * 600000 = 75000000 and the half height is 10 * 0.8673854447439352 * 10000 =
        /// 86738, so y1 = 75086738 and y2 = 74913262.
        /// </summary>
        public Rectangle(double Latitude, double Longitude, double Radius)
        {
            UInt32 lat;
            UInt32 lon;
            UInt32 diff;
            lon = Deg2Ac(Longitude, false);
            lat = Deg2Ac(Latitude, true);
            diff = (UInt32)(Radius * 0.8673854447439352 * 10000);
            this.y1 = lat + diff;
            this.y2 = lat - diff;

            // The east-west half width is the radius divided by a factor that shrinks with the
            // cosine of the latitude, so the box widens away from the equator.
            double DegPerKm = (6378.15 * 1000 * Math.Cos(Math.Abs(Latitude) / 180 * Math.PI) * 2 * Math.PI / 21600) / 1000 / 1.609;
            diff = (UInt32)(Radius * (1 / DegPerKm) * 10000);
            this.x1 = lon - diff;
            this.x2 = lon + diff;
        }

        /// <summary>
        /// Converts degrees to the encoded form like the parsers above, but truncates instead of
        /// rounding.
        /// </summary>
        private UInt32 Deg2Ac(double point, bool bLatitude)
        {
            double val = 0;
            if (bLatitude == true)
            {
                if (point >= 0)
                {
                    val = (point + 90);
                }
                else
                {
                    val = (90 + point);
                }
                val *= (60 * 10000);
            }
            else
            {
                if (point >= 0)
                {
                    val = point;
                }
                else
                {
                    val = (360 + point);
                }
                val *= (60 * 10000);
            }
            return (UInt32)val;
        }

        /// <summary>
        /// Puts the other rectangle's corners in order first, so either corner order works, then
        /// tests overlap on both axes; edges that only touch count as near.
        /// </summary>
        public bool IsNear(UInt32 lat1, UInt32 lon1, UInt32 lat2, UInt32 lon2)
        {
            UInt32 xx1 = Math.Min(lon1,lon2);
            UInt32 xx2 = Math.Max(lon1,lon2);
            UInt32 yy1 = Math.Max(lat1, lat2);
            UInt32 yy2 = Math.Min(lat1, lat2);
            if ((this.x1 <= xx2) && (this.y1 >= yy2) && (this.x2 >= xx1) && (this.y2 <= yy1))
            {
                return true;
            }
            return false;
        }

        //hpdbRectangle to Rectangle
        public bool IsNear(hpdbRectangle rect)
        {
            UInt32 lat1 = rect.Latitude1.coordinate.LocationValue;
            UInt32 lon1 = rect.Longitude1.coordinate.LocationValue;
            UInt32 lat2 = rect.Latitude2.coordinate.LocationValue;
            UInt32 lon2 = rect.Longitude2.coordinate.LocationValue;
            bool ret = false;
            // A rectangle that fails the check is never near.
            if (IsValidated(lat1, lon1, lat2, lon2) == true)
            {
                ret = IsNear(lat1, lon1, lat2, lon2);
            }
            return ret;
        }

        /// <summary>
        /// Fails when either corner is 0, 0 in raw form, when a latitude is above 108000000, or
        /// when lon2 is 216000000 or more.
        /// </summary>
        public static bool IsValidated(UInt32 lat1, UInt32 lon1, UInt32 lat2, UInt32 lon2)
        {
            if ((lat1 == 0 && lon1 == 0) || (lat2 == 0 && lon2 == 0))
            {
                return false;
            }
            if (lat1 > 108000000 || lat2 > 108000000)
            {
                return false;
            }
            if (lon2 >= 216000000 || lon2 >= 216000000)
            {
                return false;
            }
            return true;
        }
    }
}
