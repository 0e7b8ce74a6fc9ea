/*
 * Business-layer access to YouSePu data records, where each call makes a new YSPData_DAL and
 * returns its result unchanged. Unlike the YouPin version, GetLast is scoped by a deviceId. The
 * time-range and data-id methods serve the same roles as there.
 */
using System;
using System.Collections.Generic;
using WindApi.DAL.LGMS.YouSePu;
using WindApi.Models.LGMS.YouSePu;

namespace WindApi.BLL.LGMS.YouSePu
{
    public class YSPData_BLL
    {
        
        internal YSP_Data GetLast(int? deviceId)
        {
            // A null deviceId is passed through as is, and the DAL decides what it selects.
            return new YSPData_DAL().GetLast(deviceId);
        }
        internal IList<YSP_Data> GetLastList(int hours)
        {
            return new YSPData_DAL().GetLastList(hours);
        }
        /// <summary>
        /// 获取最近12小时的数据
        /// </summary>
        /// <returns></returns>
        internal IList<YSP_Data> GetRecentList()
        {
            // Only the constant 12 is added here, so changing the window means editing this call.
            return GetLastList(12);
        }


        /// <summary>
        /// Both time lookups take the same nullable device id and forward it untouched.
        /// </summary>
        internal DateTime GetEarliestTime(int? deviceid)
        {
            return new YSPData_DAL().GetEarliestTime(deviceid);
        }
        internal DateTime GetLastestTime(int? deviceid)
        {
            return new YSPData_DAL().GetLastestTime(deviceid);
        }

        /// <summary>
        /// 获取指定小时之前的dataid，用于获取window的map数据
        /// </summary>
        /// <param name="hours"></param>
        /// <returns></returns>
        internal int GetDataIdBeforeHours(int hours)
        {
            return new YSPData_DAL().GetDataIdBeforeHours(hours);
        }
    }
}
