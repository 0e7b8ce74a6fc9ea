/*
 * Loads every current warning with its YSP_WarningType included in the same query, so the type
 * stays populated after the context is disposed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data.Entity;
using WindApi.Models.LGMS.YouSePu;
using System.Linq.Expressions;

namespace WindApi.DAL.LGMS.YouSePu
{
    public class YSPWarningCurrent_DAL
    {
        internal List<YSP_WarningCurrent> GetCurrentStatus(int? deviceId)
        {
            using (var context = new YSPContext())
            {
                return context.YSP_WarningCurrent.Include(c => c.YSP_WarningType).ToList();
            }
        }
    }
}
