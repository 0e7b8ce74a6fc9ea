/*
 * Reads YSP_Data records, taking the highest DataID as the newest row. Every method uses its own
 * short-lived YSPContext and materialises results first; an empty table yields null, an empty
 * list, DateTime.MinValue or 0 instead of throwing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using WindApi.Models.LGMS.YouSePu;

namespace WindApi.DAL.LGMS.YouSePu
{
    public class YSPData_DAL
    {
        public YSP_Data GetLast(int? deviceId)
        {
            using (var context = new YSPContext())
            {
                // The record is serialised after the context is disposed, so its collections must not
                // load lazily.
                context.Configuration.LazyLoadingEnabled = false;

                return context.YSP_Data.OrderByDescending(d => d.DataID).FirstOrDefault();
            }
        }

        /// <summary>
        /// Lazy loading is off because the list is used after the context closes.
        /// </summary>
        internal IList<YSP_Data> GetLastList(int hours)
        {
            using (var context = new YSPContext())
            {
                // ReSharper disable once UseObjectOrCollectionInitializer
                context.Configuration.LazyLoadingEnabled = false;

                // DateTime.MinValue here means the table is empty, since FirstOrDefault returns
                // the default DateTime.
                var lastReceiveTime = context.YSP_Data.OrderByDescending(d => d.DataID).Select(d => d.ReceiveTime).FirstOrDefault();
                // Example: newest at 10:00 with hours 6 gives rows after 04:00; an empty table gives
                // an empty list.
                if (lastReceiveTime == DateTime.MinValue)
                    return new List<YSP_Data>();
                var startTime = lastReceiveTime.AddHours(-hours);

                return context.YSP_Data.OrderByDescending(d => d.DataID).Where(d => d.ReceiveTime > startTime).ToList();
            }
        }

        internal DateTime GetEarliestTime(int? deviceid)
        {
            using (var context = new YSPContext())
            {
                // Receive time of the lowest DataID, or DateTime.MinValue when empty.
                return context.YSP_Data.OrderBy(d => d.DataID).Select(d => d.ReceiveTime).FirstOrDefault();
            }
        }

        internal int GetDataIdBeforeHours(int hours)
        {
            using (var context = new YSPContext())
            {
                var lastReceiveTime = context.YSP_Data.OrderByDescending(d => d.DataID).Select(d => d.ReceiveTime).FirstOrDefault();
                if (lastReceiveTime == DateTime.MinValue)
                    return 0;
                var startTime = lastReceiveTime.AddHours(-hours);
                // Uses an inclusive bound, unlike GetLastList: newest at 12:00 with hours 3
                // returns the smallest DataID received at or after 09:00.
                return context.YSP_Data
                    .Where(d => d.ReceiveTime >= startTime)
                    .OrderBy(d => d.DataID)
                    .Select(d => d.DataID)
                    .FirstOrDefault();
            }
        }

        internal DateTime GetLastestTime(int? deviceid)
        {
            using (var context = new YSPContext())
            {
                // Same newest row as GetLast, by DataID, returning only its receive time.
                return context.YSP_Data.OrderByDescending(d => d.DataID).Select(d => d.ReceiveTime).FirstOrDefault();
            }
        }
    }
}
