/*
 * Writes a KML document in stages through one StreamWriter. Open writes the XML header, the
 * opening kml and Document elements and two style maps; the export methods append Placemark
 * elements; Close writes the closing tags and releases the file. Export picks the conventional or
 * trunked overload, which measures each department's centre against the given location and range
 * and writes a placemark for each one in range. ExportMyLocation adds a flag placemark for the
 * user. Open must be called before any write method, and Close is needed for the document to be
 * well formed.
 */
using System;
using System.IO;
using System.Globalization;


namespace HomePatrol_Sentinel
{
    class KmlFile
    {
        /// <summary>
        /// Non-null only between Open and Close. A second Open while it is set does nothing, and
        /// Close on an already closed file does nothing.
        /// </summary>
        private StreamWriter hFile;

        internal void Open(string FileName)
        {
            if (hFile == null)
            {
                // An existing file at this path is overwritten.
                hFile = new StreamWriter(FileName);
                hFile.WriteLine("<?xml version=\"1.0\" encoding=\"utf-8\"?>");
                hFile.WriteLine("<kml xmlns=\"http://www.opengis.net/kml/2.2\">");
                hFile.WriteLine("  <Document>");
                hFile.WriteLine("    <name>Highlighted Icon</name>");
                hFile.WriteLine("    <description>Place your mouse over the icon to see it display the new");
                hFile.WriteLine("          icon</description>");
                // Department placemarks refer to this map as #DepartmentStyleMap. Its label is
                // hidden normally (scale 0) and shown when the icon is highlighted (scale 1).
                hFile.WriteLine("    <StyleMap id=\"DepartmentStyleMap\">");
                hFile.WriteLine("      <Pair>");
                hFile.WriteLine("        <key>normal</key>");
                hFile.WriteLine("        <!-- you could also use a <styleUrl> here instead of inlining -->");
                hFile.WriteLine("        <Style>");
                hFile.WriteLine("          <IconStyle>");
                hFile.WriteLine("            <Icon>");
                hFile.WriteLine("              <href>http://maps.google.com/mapfiles/kml/paddle/grn-blank.png</href>");
                hFile.WriteLine("            </Icon>");
                hFile.WriteLine("          </IconStyle>");
                hFile.WriteLine("          <LabelStyle>");
                hFile.WriteLine("            <color>7fffffff</color>");
                hFile.WriteLine("            <colorMode>normal</colorMode>");
                hFile.WriteLine("            <scale>0</scale>");
                hFile.WriteLine("          </LabelStyle>");
                hFile.WriteLine("        </Style>");
                hFile.WriteLine("      </Pair>");
                hFile.WriteLine("      <Pair>");
                hFile.WriteLine("        <key>highlight</key>");
                hFile.WriteLine("        <!-- you could also use a <styleUrl> here instead of inlining -->");
                hFile.WriteLine("        <Style>");
                hFile.WriteLine("          <IconStyle>");
                hFile.WriteLine("            <Icon>");
                hFile.WriteLine("              <href>http://maps.google.com/mapfiles/kml/paddle/grn-stars.png</href>");
                hFile.WriteLine("            </Icon>");
                hFile.WriteLine("          </IconStyle>");
                hFile.WriteLine("          <LabelStyle>");
                hFile.WriteLine("            <color>ff8888ff</color>");
                hFile.WriteLine("            <colorMode>normal</colorMode>");
                hFile.WriteLine("            <scale>1</scale>");
                hFile.WriteLine("          </LabelStyle>");
                hFile.WriteLine("        </Style>");
                hFile.WriteLine("      </Pair>");
                hFile.WriteLine("    </StyleMap>");
                hFile.WriteLine("");
                hFile.WriteLine("  <name>Current Location Icon</name>");
                hFile.WriteLine("  <description>Place your mouse over the icon to see it display the new");
                hFile.WriteLine("     icon</description>");
                // The user's placemark refers to this map as #MyLocationMap; both states use the
                // flag icon and differ only in label colour and scale.
                hFile.WriteLine("  <StyleMap id=\"MyLocationMap\">");
                hFile.WriteLine("   <Pair>");
                hFile.WriteLine("    <key>normal</key>");
                hFile.WriteLine("    <!-- you could also use a <styleUrl> here instead of inlining -->");
                hFile.WriteLine("    <Style>");
                hFile.WriteLine("     <IconStyle>");
                hFile.WriteLine("      <Icon>");
                hFile.WriteLine("       <href>http://maps.google.com/mapfiles/kml/shapes/flag.png</href>");
                hFile.WriteLine("      </Icon>");
                hFile.WriteLine("     </IconStyle>");
                hFile.WriteLine("     <LabelStyle>");
                hFile.WriteLine("      <color>ffffffff</color>");
                hFile.WriteLine("      <colorMode>normal</colorMode>");
                hFile.WriteLine("      <scale>0</scale>");
                hFile.WriteLine("     </LabelStyle>");
                hFile.WriteLine("    </Style>");
                hFile.WriteLine("   </Pair>");
                hFile.WriteLine("   <Pair>");
                hFile.WriteLine("    <key>highlight</key>");
                hFile.WriteLine("    <!-- you could also use a <styleUrl> here instead of inlining -->");
                hFile.WriteLine("    <Style>");
                hFile.WriteLine("     <IconStyle>");
                hFile.WriteLine("      <Icon>");
                hFile.WriteLine("       <href>http://maps.google.com/mapfiles/kml/shapes/flag.png</href>");
                hFile.WriteLine("      </Icon>");
                hFile.WriteLine("     </IconStyle>");
                hFile.WriteLine("     <LabelStyle>");
                hFile.WriteLine("      <color>ff8888ff</color>");
                hFile.WriteLine("      <colorMode>normal</colorMode>");
                hFile.WriteLine("      <scale>1</scale>");
                hFile.WriteLine("     </LabelStyle>");
                hFile.WriteLine("    </Style>");
                hFile.WriteLine("   </Pair>");
                hFile.WriteLine("  </StyleMap>");
            }
        }
        internal void Close()
        {
            if (hFile != null)
            {
                // The Document element opened in Open is closed here, so a file that never passes
                // through Close is not well-formed KML.
                hFile.WriteLine("  </Document>");
                hFile.WriteLine("</kml>");
                hFile.Close();
                hFile = null;
            }
        }

        internal void ExportMyLocation(Decimal Latitude, Decimal Longitude)
        {
            hFile.WriteLine("    <Placemark>");
            hFile.WriteLine("      <name>My Location</name>");
            hFile.WriteLine("      <description>My Location</description>");
            hFile.WriteLine("      <visibility>1</visibility>");
            hFile.WriteLine("      <styleUrl>#MyLocationMap</styleUrl>");
            hFile.WriteLine("      <Point>");
            // KML lists coordinates as longitude, latitude, altitude. The invariant culture keeps
            // a dot as the decimal separator whatever the system locale, and the altitude is fixed
            // at 10.
            hFile.WriteLine("        <coordinates>" + Longitude.ToString(CultureInfo.InvariantCulture) + "," + Latitude.ToString(CultureInfo.InvariantCulture) + ",10</coordinates>");
            hFile.WriteLine("      </Point>");
            hFile.WriteLine("    </Placemark>");
        }

        internal void Export(hpdbSystem System, Decimal Latitude, Decimal Longitude, Double Range)
        {
            // A system of any other type writes nothing.
            if (System is hpdbConventional)
            {
                Export(System as hpdbConventional, Latitude, Longitude, Range);
            }
            if (System is hpdbTrunk)
            {
                Export(System as hpdbTrunk, Latitude, Longitude, Range);
            }
        }

        private void Export(hpdbConventional System, Decimal myLatitude, Decimal myLongitude, Double myRange)
        {
            Decimal Lan;
            Decimal Lon;
            Double Distance;
            foreach (hpdbCGroup Dept in System.CGroupList)
            {
                // Each group is placed at its centre position, and groups whose centre fails
                // validation (checked with a zero range) are skipped. Only the centre distance is
                // compared with myRange; the group's own range is not added.
                Dept.GetCenterPosition(out Lan, out Lon);
                if (GeoLocaion.IsValidated(Lan, Lon, 0.0M))
                {
                    Distance = GeoLocaion.Distance(Lan, Lon, myLatitude, myLongitude);
                    if (Distance <= myRange)
                    {
                        WriteKml(Dept, Lan, Lon);
                    }
                }
            }
        }

        private void Export(hpdbTrunk System, Decimal myLatitude, Decimal myLongitude, Double myRange)
        {
            bool isNear = false;
            Decimal Lan;
            Decimal Lon;
            Double Distance;
            foreach (hpdbSite Dept in System.SiteList)
            {
                // Only sites with frequencies are considered, and the first whose validated centre
                // lies within myRange marks the whole system as near. If none does, no talkgroup
                // group of this system is written, even one whose own centre is in range.
                if (Dept.TFrequencyList.Count > 0)
                {
                    Dept.GetCenterPosition(out Lan, out Lon);
                    if (GeoLocaion.IsValidated(Lan, Lon, 0.0M))
                    {
                        Distance = GeoLocaion.Distance(Lan, Lon, myLatitude, myLongitude);
                        if (Distance <= myRange)
                        {
                            isNear = true;
                            break;
                        }
                    }
                }
            }
            if (!isNear)
            {
                return;
            }

            // Each talkgroup group is then tested on its own centre, so a near site does not pull
            // in distant groups.
            foreach (hpdbTGroup Dept in System.TGroupList)
            {
                Dept.GetCenterPosition(out Lan, out Lon);
                if (GeoLocaion.IsValidated(Lan, Lon, 0.0M))
                {
                    Distance = GeoLocaion.Distance(Lan, Lon, myLatitude, myLongitude);
                    if (Distance <= myRange)
                    {
                        WriteKml(Dept, Lan, Lon);
                    }
                }
            }
        }


        private void WriteKml(hpdbDepartment Department, Decimal Lan, Decimal Lon)
        {
            // The parent system supplies the second half of the placemark name and the system type
            // shown in the description.
            hpdbSystem System = Department.Parent as hpdbSystem;
            string system_name = System.NameTag.ToString();
            string dept_name = Department.NameTag.ToString();

            string sSystemName = string.Copy(system_name);
            string sDepartmentName = string.Copy(dept_name);
            // When the name contains '&', the ampersand is replaced first, so the entities added
            // for the other characters are not escaped a second time.
            if (sSystemName.IndexOf('&') >= 0)
            {
                sSystemName = sSystemName.Replace("&", "&amp;");
                sSystemName = sSystemName.Replace("<", "&lt;");
                sSystemName = sSystemName.Replace(">", "&gt;");
                sSystemName = sSystemName.Replace("\"", "&quot;");
            }
            if (sDepartmentName.IndexOf('&') >= 0)
            {
                sDepartmentName = sDepartmentName.Replace("&", "&amp;");
                sDepartmentName = sDepartmentName.Replace("<", "&lt;");
                sDepartmentName = sDepartmentName.Replace(">", "&gt;");
                sDepartmentName = sDepartmentName.Replace("\"", "&quot;");
            }

            // The description carries a newline between its two sentences, for example "This
            // department has 12 total channels." followed by the system-type sentence.
            string description = "This department has " + Department.NumberOfChannels.ToString() + " total channels.\n" + "System type is " + System.SystemType.ToString() + ".";

            hFile.WriteLine("    <Placemark>");
            hFile.WriteLine("      <name>" + sDepartmentName + " on " + sSystemName + "</name>");
            hFile.WriteLine("      <description>" + description + "</description>");
            hFile.WriteLine("      <visibility>1</visibility>");
            hFile.WriteLine("      <styleUrl>#DepartmentStyleMap</styleUrl>");
            hFile.WriteLine("      <Point>");
            // Same longitude-first order and fixed altitude as the user's placemark.
            hFile.WriteLine("      <coordinates>" + Lon.ToString(CultureInfo.InvariantCulture) + "," + Lan.ToString(CultureInfo.InvariantCulture) + ",10</coordinates>");
            hFile.WriteLine("      </Point>");
            hFile.WriteLine("    </Placemark>");
        }


    }
}
