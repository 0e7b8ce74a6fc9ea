/*
 * Builds BenTeLiContext2 instances bound to trend, spectrum and timebase tables, and probes the
 * database catalogue for which tables exist and hold data. The parameterless CreateContext depends
 * on GetTablePrefix, which may count rows in several tables per call.
 */
using System;
using System.Linq;
using System.Web;
using System.Data.Entity;
using System.Data.SqlClient;
using WindApi.Models.LGMS.BenTeLi;

namespace WindApi.DAL.LGMS.BenTeLi
{
    public class ContextFactory
    {
        public static BenTeLiContext2 CreateContext()
        {
            // Example: with trend_12 under 10000 rows and trend_7 over it, the prefix is "7",
            // giving trend_7, Spectrum_7 and Timebase_7.
            var tablePrefix = GetTablePrefix();
            var trendTableName = "trend_" + tablePrefix;
            var spectrumTableName = "Spectrum_" + tablePrefix;
            var timebaseTableName = "Timebase_" + tablePrefix;
            return new BenTeLiContext2(trendTableName, spectrumTableName, timebaseTableName);
        }

        public static BenTeLiContext2 CreateContext(string trendTableName)
        {
            return new BenTeLiContext2(trendTableName, "Spectrum", "Timebase");
        }

        public static string GetTableName(BenTeLiContext context, string tableNamePrefix)
        {
            // Ordering and skipping run in memory, returning the match with the second-highest
            // object_id: ids 300, 200 and 100 pick 200, and fewer than two matches give "".
            var table = context.Database.SqlQuery<BTL_DB_Table>("select * from sys.objects where type='U' and name like '%' + @prefix + '_%';", new SqlParameter("@prefix", tableNamePrefix ?? "")).OrderByDescending(t => t.object_id).Skip(1).FirstOrDefault();
            if (table != null)
                return table.name;
            else
                return "";
        }

        public static string GetTablePrefix()
        {
            using (var context = new BenTeLiContext())
            {
                var tables = context.Database.SqlQuery<string>("select name from sys.objects where type='U' and name like '%trend_%';").ToArray();
                // Substring(6) drops "trend_", so "trend_12" yields 12; a non-integer tail makes
                // Int32.Parse throw. Highest ids are tried first.
                var idList = tables.Select(t => Int32.Parse(t.Substring(6))).OrderByDescending(t => t).ToArray();

                foreach (var id in idList)
                {
                    var tableName = "trend_" + id;
                    var count = context.Database.SqlQuery<int>("select count(*) from " + tableName).First();
                    if (count > 10000)
                        return id.ToString();
                }
            }

            return "";
        }

        private static string GetRealTableName(string tableName1, string tableName2)
        {
            // 先看首选表用哪个，首选表没数据则用另一个表，用两个表写数据后，已最新的为首选表
            if (HasTable(new BenTeLiContext(), tableName1))
                return tableName1;
            else if (HasTable(new BenTeLiContext(), tableName2))
                return tableName2;
            else
                // 一般前一天一定有数据，在第二天切换之前调用此方法。若没有则返回空串表示不查询。
                return "";
        }

        public static bool HasTable(DbContext context, string tableName)
        {
            // The using disposes the caller's context, so a context passed in must not be used
            // afterwards; a null name is sent as DBNull and gives false.
            using (var _context = context)
            {
                var hasTable = _context.Database.SqlQuery<int>("IF(OBJECT_ID(@tableName, N'U') IS NULL) select 0 Else select 1", new SqlParameter("@tableName", (object)tableName ?? DBNull.Value)).First();
                return hasTable == 1;
            }
        }
    }
}
