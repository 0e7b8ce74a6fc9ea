/*
 * Business-layer access to YouPin data records, where every method makes a new YPData_DAL and
 * returns its result unchanged, so no state is kept between calls. The methods cover the latest
 * record, the records of the last N hours, the earliest and latest sample times for a tancheId,
 * and the data id that lies a given number of hours back.
 */
using System;
using System.Collections.Generic;
using WindApi.DAL.LGMS.YouPin;
using WindApi.Models.LGMS.YouPin;

namespace WindApi.BLL.LGMS.YouPin
{
    public class YPData_BLL
    {
        
        internal YP_Data GetLast()
        {
            return new YPData_DAL().GetLast();
        }
        internal IList<YP_Data> GetLastList(int hours)
        {
            return new YPData_DAL().GetLastList(hours);
        }
        /// <summary>
        /// 获取最近12小时的数据
        /// </summary>
        /// <returns></returns>
        internal IList<YP_Data> GetRecentList()
        {
            // Only a fixed argument is added here, so changing the window means changing this
            // constant.
            return GetLastList(12);
        }


        /// <summary>
        /// A null tancheId goes to the DAL unchanged, and the DAL decides which rows it covers.
        /// </summary>
        internal DateTime GetEarliestTime(int? tancheId)
        {
            return new YPData_DAL().GetEarliestTime(tancheId);
        }
        internal DateTime GetLastestTime(int? tancheId)
        {
            return new YPData_DAL().GetLastestTime(tancheId);
        }

        /// <summary>
        /// 获取指定小时之前的dataid，用于获取window的map数据
        /// </summary>
        /// <param name="hours"></param>
        /// <returns></returns>
        internal int GetDataIdBeforeHours(int hours)
        {
            return new YPData_DAL().GetDataIdBeforeHours(hours);
        }
    }
}
