/*
 * Reads the Timebase table to find the most recently sampled rows for given entity ids. Each
 * method opens its own context from ContextFactory and disposes it at the end of the call. Every
 * query filters by entity_id and then keeps the row or rows with the greatest sample_time. Results
 * are materialized before the using block ends, so nothing depends on the disposed context.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using WindApi.Models.LGMS.BenTeLi;
using WindApi.DAL;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Data.Entity.Infrastructure;
using System.Data;
using WindApi.DAL.LGMS.BenTeLi;

namespace WindApi.DAL.LGMS.BenTeLi
{
    public class Timebase_DAL
    {
        /// <summary>
        /// 获取一批实体最新时间的数据
        /// </summary>
        internal IList<Timebase> GetLastList(string[] entityIds)
        {
            using (BenTeLiContext2 context = ContextFactory.CreateContext())
            {
                var list = context.Timebase
                        .Where(t => entityIds.Contains(t.entity_id));
                // A correlated subquery keeps each row whose sample_time equals its entity's
                // maximum. Example: A has times 1 and 3 and B has time 2, giving A@3 and B@2. Ties
                // at the maximum return several rows for one entity.
                return list.Where(t1 => t1.sample_time == list.Where(t2 => t2.entity_id == t1.entity_id).Max(t2 => t2.sample_time)).ToList();
            }
        }

        /// <summary>
        /// 根据风机在程序中的缩写，和实体编码获取最后一次采样的数据
        /// </summary>
        internal byte[] GetLastSampleData(string turbineName, string entityName)
        {
            string entityId = new BTLEntity_DAL().GetEntityId(turbineName, entityName, 6);
            byte[] result = null;
            using (BenTeLiContext2 context = ContextFactory.CreateContext())
            {
                var list = context.Timebase
                        .Where(t => t.entity_id == entityId);
                // When several rows share the maximum time, FirstOrDefault keeps one of them. When
                // the entity has no rows, result stays null.
                var data = list.Where(t1 => t1.sample_time == list.Max(t2 => t2.sample_time)).FirstOrDefault();
                if (data != null)
                {
                    result = data.sample_data;
                }
            }
            return result;
        }

        internal Timebase GetLastData(string entityId)
        {
            using (BenTeLiContext2 context = ContextFactory.CreateContext())
            {
                // Sorting descending and taking the first row gives one latest row, or null when
                // nothing matches.
                return context.Timebase.Where(t => t.entity_id == entityId).OrderByDescending(t => t.sample_time).FirstOrDefault();
            }
        }
    }
}
