/*
 * Lists the names of every table whose name matches the trend_ pattern.
 */
using System.Linq;
using System.Web;
using WindApi.Models.LGMS.BenTeLi;

namespace WindApi.DAL.LGMS.BenTeLi
{
    public class BTL_DAL
    {
        public string[] GetTrendTableNames()
        {
            // CreateContext first runs GetTablePrefix's own queries.
            using (var context = ContextFactory.CreateContext())
                return context.Database.SqlQuery<string>("SELECT name FROM sys.tables WHERE name LIKE 'trend_%'").ToArray();
        }
    }
}
