/*
 * Exposes the concentration history view as an unexecuted query whose context stays open for later
 * enumeration.
 */
using WindApi.Models.LGMS.YouSePu;
using System.Linq;
using System.Linq.Expressions;
using System.Web;

namespace WindApi.DAL.LGMS.YouSePu
{
    public class YSPHistory_DAL
    {
        internal IQueryable<YSP_VConcnHistory> GetConcnHistoryView(int? deviceid)
        {
            return new YSPContext().YSP_VConcnHistory;
        }
    }
}
