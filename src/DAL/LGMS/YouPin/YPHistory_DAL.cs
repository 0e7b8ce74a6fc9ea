/*
 * Returns an unexecuted, newest-first query; its context is left open so callers can enumerate it
 * later.
 */
using System.Linq;
using System.Web;
using WindApi.Models.LGMS.YouPin;

namespace WindApi.DAL.LGMS.YouPin
{
    public class YPHistory_DAL
    {
        internal IQueryable<YP_VHistory> GetAllVHistoryLazy(int? tancheId)
        {
            return new YPContext().YP_VHistory.OrderByDescending(h => h.ReceiveTime);
        }
    }
}
