/*
 * Reads YP_Data records, treating the row with the highest DataId as the newest. Each method opens
 * and disposes its own YPContext, so results are materialised before return, and an empty table
 * yields null, an empty list, DateTime.MinValue or 0 rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.Entity;
using WindApi.Models.LGMS.YouPin;

namespace WindApi.DAL.LGMS.YouPin
{
    public class YPData_DAL
    {
        public YP_Data GetLast()
        {
            using (var context = new YPContext())
            {
                return context.YP_Data.OrderByDescending(d => d.DataId).FirstOrDefault();
            }
        }

        /// <summary>
        /// Lazy loading is switched off because the rows are used after the context is disposed.
        /// </summary>
        internal IList<YP_Data> GetLastList(int hours)
        {
            using (var context = new YPContext())
            {
                // ReSharper disable once UseObjectOrCollectionInitializer
                context.Configuration.LazyLoadingEnabled = false;

                // FirstOrDefault on a DateTime gives DateTime.MinValue for an empty table; the
                // newest row is chosen by highest DataId, not by time.
                var lastReceiveTime = context.YP_Data.OrderByDescending(d => d.DataId).Select(d => d.ReceiveTime).FirstOrDefault();
                // Example: newest at 10:00 with hours 6 gives rows after 04:00; an empty table gives
                // an empty list.
                if (lastReceiveTime == DateTime.MinValue)
                    return new List<YP_Data>();
                var startTime = lastReceiveTime.AddHours(-hours);
                return context.YP_Data.OrderByDescending(d => d.DataId).Where(d => d.ReceiveTime > startTime).ToList();
            }
        }

        internal DateTime GetEarliestTime(int? tancheId)
        {
            using (var context = new YPContext())
            {
                // Earliest by DataId; DateTime.MinValue when the table is empty.
                return context.YP_Data.OrderBy(d => d.DataId).Select(d => d.ReceiveTime).FirstOrDefault();
            }
        }

        internal int GetDataIdBeforeHours(int hours)
        {
            using (var context = new YPContext())
            {
                var lastReceiveTime = context.YP_Data.OrderByDescending(d => d.DataId).Select(d => d.ReceiveTime).FirstOrDefault();
                if (lastReceiveTime == DateTime.MinValue)
                    return 0;
                var startTime = lastReceiveTime.AddHours(-hours);
                // The lower bound is inclusive here, unlike the strict > in GetLastList: newest at
                // 10:00 with hours 2 gives the smallest DataId received at or after 08:00.
                return context.YP_Data
                    .Where(d => d.ReceiveTime >= startTime)
                    .OrderBy(d => d.DataId)
                    .Select(d => d.DataId)
                    .FirstOrDefault();
            }
        }

        internal DateTime GetLastestTime(int? tancheId)
        {
            using (var context = new YPContext())
            {
                return context.YP_Data.OrderByDescending(d => d.DataId).Select(d => d.ReceiveTime).FirstOrDefault();
            }
        }
        
        public YP_Data GetLastData(int? tancheId)
        {
            using (var context = new YPContext())
            {
                // Include loads YP_Info in the same query, so it is populated after the context is
                // disposed.
                return context.YP_Data.OrderByDescending(d => d.DataId)
                    .Include(d => d.YP_Info)
                    .FirstOrDefault();
            }
        }
    }
}
