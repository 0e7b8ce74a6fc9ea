/*
 * Reads trend samples and their entities. It can return the newest sample for each of several
 * entity ids, all samples for those ids in one month's table, a turbine's type 4 entities, or a
 * raw SQL join of one month's samples with BTL_Entity for one turbine. The LINQ queries open their
 * own context through ContextFactory and call ToList inside the using block, so their results
 * outlive the context. GetViewList instead returns a query that runs only when the caller
 * enumerates it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Linq;
using System.Text;
using WindApi.Models.LGMS.BenTeLi;

namespace WindApi.DAL.LGMS.BenTeLi
{
    public class Trend_DAL
    {

        /// <summary>
        /// 获取最后一组值
        /// </summary>
        /// <param name="entityIds"></param>
        /// <returns></returns>
        internal IList<Trend> GetLastList(string[] entityIds)
        {
            using (BenTeLiContext2 ctx = ContextFactory.CreateContext()) {
                //使用两次linq查询，第一次使用linq过滤一小部分数据，再使用linq交叉相同时间的数据
                var list = ctx.Trend.Where(t=>entityIds.Contains(t.entity_id));
                // Keeps each row whose sample_time equals the largest sample_time among the
                // filtered rows with the same entity_id. For example, if entity A has samples at
                // 10:00 and 10:05, only the 10:05 row stays. Rows tied on that maximum are all
                // returned, and ids with no rows are absent. ToList runs before the context is
                // disposed.
                return list.Where(t1 => t1.sample_time == list.Where(t2 => t2.entity_id == t1.entity_id).Max(t2 => t2.sample_time)).ToList();
            }
        }

        /// <summary>
        /// 根据MMSID和时间段获取趋势数据列表
        /// </summary>
        /// <param name="entityIds"></param>
        /// <param name="month"></param>
        /// <returns></returns>
        internal IList<Trend> GetList(string[] entityIds, string month)
        {
            // The month picks the table, as GetViewList's trend_ plus month SQL shows. All rows
            // for the listed ids in that month are loaded at once.
            using (BenTeLiContext2 ctx = ContextFactory.CreateContext("trend_"+month))
            {
                return ctx.Trend.Where(t => entityIds.Contains(t.entity_id)).ToList();
            }
        }

        /// <summary>
        /// 根据风机获取该风机上所有趋势变量的集合
        /// </summary>
        /// <param name="turbineName"></param>
        /// <returns></returns>
        internal IList<BTL_Entity> GetTrendEntityList(string turbineName)
        {
            // The entity list is filtered in memory or in the query, depending on what
            // GetEntityList returns. Rows are kept when type is 4 and turbine_name equals
            // turbineName.
            return BTLEntity_DAL.GetEntityList().Where(e => e.type == 4 && e.turbine_name == turbineName).ToList();
        }

        /// <summary>
        /// 根据风机名和月份查询对应表的数据视图
        /// </summary>
        /// <param name="turbineName"></param>
        /// <param name="month"></param>
        /// <returns></returns>
        internal DbRawSqlQuery<TrendView> GetViewList(string turbineName,string month) 
        {
            // No using block here, because the context has to stay open until the caller
            // enumerates the returned DbRawSqlQuery, which is when the SQL runs.
            BenTeLiContext2 ctx = ContextFactory.CreateContext("trend_" + month);
                // A table name cannot be a query parameter, so it is built from month with every
                // character that is not a letter or digit removed. A null month gives the bare
                // name trend_.
                var safeMonth = new string((month ?? string.Empty).Where(char.IsLetterOrDigit).ToArray());
                var sqlBuilder = new StringBuilder();
                sqlBuilder.Append(@"
                        select 
                        b.turbine_name as TurbineName,
                        b.component_name as ComponentName,
                        b.entity_name as EntityName,
                        b.description_Zh as Description_Zh,
                        t.sample_value as Value,
                        t.sample_time as SampleTime, 
                        b.orderby as OrderBy from ");
                sqlBuilder.Append("trend_" + safeMonth + " t ");
                sqlBuilder.Append(@"join BTL_Entity b on t.entity_id=b.entity_id
                        where b.turbine_name=");
                sqlBuilder.Append("{0}");
                // The turbine name is sent as parameter {0} rather than spliced into the text, and
                // null becomes an empty string. The column aliases match TrendView's properties so
                // that each row maps onto it by name.
                return ctx.Database.SqlQuery<TrendView>(sqlBuilder.ToString(), turbineName ?? string.Empty);
        }

    }
}
