/*
 * Writes power-curve headers and their detail rows, and reads all headers back, each call using
 * its own WindFramSystemContext. Each insert commits at once through SaveChanges rather than
 * batching with other calls.
 */
using System.Collections.Generic;
using System.Linq;
using WindApi.Models;

namespace WindApi.DAL
{
    public class PowerCurve_DAL
    {
        /// <summary>
        /// 添加一条功率曲线记录，返回数据库自增id
        /// </summary>
        public int InsertPowerCurve(Data_PowerCurve powerCurve)
        {
            using (WindFramSystemContext context=new WindFramSystemContext())
            {
                context.Data_PowerCurve.Add(powerCurve);
                context.SaveChanges();
                // SaveChanges fills the database-generated key into the tracked entity, so Id here
                // is the new row's key; read before saving it would still hold the default.
                return powerCurve.Id;
            }
       }
        /// <summary>
        /// 添加一条功率曲线详细值
        /// </summary>
        public void InsertPowerCurveDetail(Data_PowerCurveDetail powerCurveDetail)
        {
            using (WindFramSystemContext context=new WindFramSystemContext())
            {
                context.Data_PowerCurveDetail.Add(powerCurveDetail);
                context.SaveChanges();
             }
        }
        /// <summary>
        /// 获取功率曲线
        /// </summary>
        public List<Data_PowerCurve> GetPowerList()
        {
            using (WindFramSystemContext context=new WindFramSystemContext())
            {
                // Loads the whole table with no filter or ordering.
                return context.Data_PowerCurve.ToList();
            }
        }
    }
}
