/*
 * Adds to one chosen favorites list the channels from the other monitored favorites lists whose
 * departments lie near the profile's current location, running on a background worker inside a
 * progress box. Setup fills in the progress messages and result message ids. AsynchronizeMain then
 * gathers the monitored lists, and SearchingChannelsInFavoritesList walks each list's systems,
 * handing conventional and trunked systems to the matching AddChannels overload. Each overload
 * reads the location and range from ProfileDb.Current, skips avoided items, and asks IsNear
 * whether a department's circle or rectangles reach the user's area before appending its channels.
 * The counters shared across these methods drive the percentage reported after each list.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;

namespace HomePatrol_Sentinel
{
    /// <summary>
    /// Current位置から範囲内のチャンネルを検索し、指定のお気に入りリストに追加
    /// </summary>
    public class AddChannelsOnRangForm : ProgressBox
    {
        /// <summary>
        /// Destination list that matching frequencies and talkgroups are appended to; it is also
        /// left out of the lists that are searched.
        /// </summary>
        private FavoriteRoot FavoritesList = null;
        /// <summary>
        /// AllState, count and percent are shared by AsynchronizeMain and the search loop and are
        /// reset at the start of each run.
        /// </summary>
        int AllState = 0;
        int count = 0;
        int percent = 0;

        public AddChannelsOnRangForm(FavoriteRoot FavoritesList)
            : base()
        {
            this.FavoritesList = FavoritesList;
        }

        protected override void Setup()
        {
            this.Text = "UBCD3600XLT Sentinel : " + Database.ProfileDatabase.ProfileName;
            int[] percentages = {
                100,
                0
            };

            string[] messages = {
                "Searching Channels on Range",
                "Complete",
            };

            szId_Complete = SntlMsgId.CompleteAddChannelsonRange;
            szId_Failure = SntlMsgId.FailureAddChannelsonRange;
            szId_Cancel = SntlMsgId.FirstStartupMessage;
            ProgressMessages.Clear();
            ProgressMessages.AddRange(messages);

            ProgressPercentages.Clear();
            ProgressPercentages.AddRange(percentages);
        }

        public override void AsynchronizeMain(BackgroundWorker Worker, DoWorkEventArgs Event)
        {
            try
            {
                // Report(0) is sent before the search and Report(1) after it. A cancelled search
                // also reaches Report(1), because SearchingChannelsInFavoritesList simply returns.
                Worker.ReportProgress(0, new Report(0));
                AllState = 0;
                count = 0;
                percent = 0;

                List<pf_FaveList> ActiveList = new List<pf_FaveList>();
                // Only lists with the monitor flag set are searched. The destination list is
                // skipped by comparing its display name with each entry's ToString text, so
                // AllState ends equal to ActiveList.Count.
                foreach (pf_FaveList fl in Database.FavoriteDatabase.FaveDbConfig.FaveListArrary.List)
                {
                    if (fl.flMonitor.Value)
                    {
                        if (FavoritesList.DispName != fl.ToString())
                        {
                            ActiveList.Add(fl);
                            AllState++;
                        }
                    }
                }

                SearchingChannelsInFavoritesList(Worker, Event, ActiveList);
                Worker.ReportProgress(0, new Report(1));
            }
            catch (Exception e)
            {
                // Any exception ends the run and leaves its message in Event.Result; channels
                // appended before the failure stay in FavoritesList.
                Event.Result = e.Message;
            }
        }

        private void SearchingChannelsInHpdb(BackgroundWorker Worker, DoWorkEventArgs Event)
        {
        }

        private void SearchingChannelsInFavoritesList(BackgroundWorker Worker, DoWorkEventArgs Event, List<pf_FaveList> ActiveList)
        {
            foreach (pf_FaveList fl in ActiveList)
            {
                // Cancellation is checked once per list, so a list already being processed is
                // finished before the request takes effect.
                if (Worker.CancellationPending)
                {
                    Event.Cancel = true;
                    return;
                }
                FavoriteRoot root = Database.FavoriteDatabase.GetFavoriteLits(fl.UserName.ToString());
                foreach (hpdbSystem system in root.flSystemList)
                {
                    // A system that is neither conventional nor trunked is ignored.
                    if (system is hpdbConventional)
                    {
                        AddChannels(system as hpdbConventional);
                    }
                    if (system is hpdbTrunk)
                    {
                        AddChannels(system as hpdbTrunk);
                    }
                }

                count++;
                // Progress is computed in tenths and then cut to a whole percent, and it is
                // reported only when that value changes. With 3 lists: 1005/3 = 335 gives 33, then
                // 2005/3 = 668 gives 66, then 3005/3 = 1001 gives 100. AllState is at least 1
                // here, because this runs only inside the loop.
                int p = (count * 1000 + 5) / AllState;
                p /= 10;
                if (percent != p)
                {
                    percent = p;
                    Worker.ReportProgress(percent);
                }
            }
        }
        private void AddChannels(hpdbConventional System)
        {
            // An avoided system contributes nothing; avoided groups and frequencies are skipped
            // individually below.
            if (System.IsAvoid())
            {
                return;
            }
            // Location and range are read from the current profile for each system; the rectangle
            // built from them is used for departments that are not circle-shaped.
            Decimal myLatitude = ProfileDb.Current.Location.Latitude.Value;
            Decimal myLongitude = ProfileDb.Current.Location.Longitude.Value;
            Double myRange = (Double)ProfileDb.Current.Location.Range.Value;
            Rectangle myRect = new Rectangle((Double)myLatitude, (Double)myLongitude, myRange);

            foreach (hpdbCGroup group in System.CGroupList)
            {
                if (group.IsAvoid())
                {
                    continue;
                }
                if (IsNear(group, myLatitude, myLongitude, myRange, myRect))
                {
                    foreach (hpdbCFrequency freq in group.CFrequencyList)
                    {
                        if (freq.IsAvoid())
                        {
                            continue;
                        }
                        // A frequency is added only when its service type is enabled in the
                        // current profile.
                        if (ProfileDb.Current.GetServiceTypeState(freq.FuncTagId.ServiceId))
                        {
                            freq.AppendFavorite(FavoritesList);
                        }
                    }
                }
            }
        }
        private void AddChannels(hpdbTrunk System)
        {
            if (System.IsAvoid())
            {
                return;
            }
            Decimal myLatitude = ProfileDb.Current.Location.Latitude.Value;
            Decimal myLongitude = ProfileDb.Current.Location.Longitude.Value;
            Double myRange = (Double)ProfileDb.Current.Location.Range.Value;
            Rectangle myRect = new Rectangle((Double)myLatitude, (Double)myLongitude, myRange);

            // The trunk counts as in range only if at least one non-avoided site that has
            // frequencies passes IsNear. Otherwise none of its talkgroups are added.
            bool isNear = false;
            foreach (hpdbSite site in System.SiteList)
            {
                if (site.IsAvoid())
                {
                    continue;
                }
                if (site.TFrequencyList.Count <= 0)
                {
                    continue;
                }
                if (IsNear(site, myLatitude, myLongitude, myRange, myRect))
                {
                    isNear = true;
                    break;
                }
            }
            if (!isNear)
            {
                return;
            }

            foreach (hpdbTGroup group in System.TGroupList)
            {
                if (group.IsAvoid())
                {
                    continue;
                }
                // Each talkgroup group is then tested on its own location, so a near site does not
                // pull in distant groups.
                if (IsNear(group, myLatitude, myLongitude, myRange, myRect))
                {
                    foreach (hpdbTgid tgid in group.TgidList)
                    {
                        if (tgid.IsAvoid())
                        {
                            continue;
                        }
                        if (ProfileDb.Current.GetServiceTypeState(tgid.FuncTagId.ServiceId))
                        {
                            tgid.AppendFavorite(FavoritesList);
                        }
                    }
                }
            }
        }

        private bool IsNear(hpdbDepartment Dept, Decimal myLatitude, Decimal myLongitude, double myRange, Rectangle myRectangle)
        {
            bool isNear = false;
            // Circle-type departments are tested by distance; every other location type is tested
            // against the rectangles.
            if (Dept.LocType.LocationType == LocTypes.Circle)
            {
                isNear = IsNear(Dept, myLatitude, myLongitude, myRange);
            }
            else
            {
                isNear = IsNear(Dept, myRectangle);
            }
            return isNear;
        }

        /// <summary>
        /// 現在地と引数で与えられた緯度・経度・半径を使ったフィルタ
        /// </summary>
        /// <param name="Dept">検索対象</param>
        /// <param name="myLatitude">現在地 緯度</param>
        /// <param name="myLongitude">現在地 経度</param>
        /// <param name="myRange">現在地の半径（GPSレンジ）</param>
        /// <returns>検索対象が現在地を中心とする円(半径myRange)に含まれるときtrue</returns>
        private bool IsNear(hpdbDepartment Dept, Decimal myLatitude, Decimal myLongitude, double myRange)
        {
            // Departments whose latitude, longitude and range fail validation are never near.
            // Otherwise the two circles must touch: the centre distance must be at most myRange
            // plus the department's GPS range. With myRange 10 and GpsRange 5, a department 14
            // away counts and one 16 away does not.
            if (GeoLocaion.IsValidated(Dept.Latitude.Value, Dept.Longitude.Value, Dept.GpsRange.Value))
            {
                Double distance = GeoLocaion.Distance(Dept.Latitude.Value, Dept.Longitude.Value, myLatitude, myLongitude);
                if (distance <= myRange + (Double)Dept.GpsRange.Value)
                {
                    return true;
                }
            }
            return false;
        }

        private bool IsNear(hpdbDepartment Dept, Rectangle myRectangle)
        {
            // True as soon as any of the department's rectangles is near the user's rectangle; a
            // department with no rectangles is never near.
            foreach (hpdbRectangle rect in Dept.Rectangles)
            {
                if (myRectangle.IsNear(rect))
                {
                    return true;
                }
            }
            return false;
        }
    }
}
